/*
 * Runs a four-digit code-guessing pad, with -1 marking an empty slot. Start labels each button
 * with its child index and wires it to fill the first empty slot. Guess checks only a full entry,
 * and on a mismatch ErrorShow logs the hint counts and clears the slots before NumShow redraws
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Num : MonoBehaviour
{
    public Transform numBtns;
    public Transform numShow;
    private List<int> password = new List<int> { 4, 3, 7, 8 };
    private List<int> nums = new List<int> { -1, -1, -1, -1 };

    private void Start()
    {
        for (int i = 0; i < numBtns.childCount; i++)
        {
            // A copy is needed because a for loop shares one variable across iterations, so every
            // listener would otherwise see its last value.
            int temp = i;

            numBtns.GetChild(i).GetChild(0).GetComponent<Text>().text = temp.ToString();
            numBtns.GetChild(i).GetComponent<Button>().onClick.RemoveAllListeners();
            numBtns.GetChild(i).GetComponent<Button>().onClick.AddListener(() =>
            {

                // Once all four slots hold digits, further taps change nothing.
                for (int j = 0; j < nums.Count; j++)
                {

                    if (nums[j] == -1)
                    {
                        nums[j] = temp;
                        NumShow();
                        return;
                    }

                }

            });
        }

        NumShow();
    }

    public void Guess()
    {
        // Guess does nothing while any slot is still empty, and a correct guess leaves the digits
        // in place.
        if (!nums.Contains(-1))
        {
            for (int i = 0; i < password.Count; i++)
            {
                if (password[i] != nums[i])
                {
                    // ErrorShow resets the slots to -1 first, so the following NumShow leaves the
                    // display blank.
                    ErrorShow();
                    NumShow();
                    return;
                }
            }

            Debug.Log("正确");
        }
    }

    public void NumShow()
    {
        for (int i = 0; i < numShow.childCount; i++)
        {
            // Indexes nums by child, so numShow must have no more than four children.
            numShow.GetChild(i).GetChild(0).GetComponent<Text>().text = nums[i] == -1 ? "" : nums[i].ToString();
        }
    }

    public void ErrorShow()
    {
        int rightPlaces = 0;
        int rightDigits = 0;

        // rightPlaces counts digits right in value and position, rightDigits those right in value.
        for (int i = 0; i < password.Count; i++)
        {
            if (password[i] == nums[i])
            {
                rightPlaces++;
            }
        }

        // Found digits are removed from this copy so each guessed digit matches one password
        // digit. With password 4,3,7,8 and guess 4,4,3,1, the 4 and 3 are found and rightDigits
        // becomes 2, while rightPlaces is 1.
        List<int> tempNumList = new List<int>();//防止重复

        nums.ForEach((x) =>
        {
            tempNumList.Add(x);
        });

        for (int i = 0; i < password.Count; i++)
        {
            if (tempNumList.Contains(password[i]))
            {
                tempNumList.Remove(password[i]);
                rightDigits++;
            }
        }

        // The circle count is rightDigits minus rightPlaces, the digits present but in the wrong
        // slot.
        Debug.Log(nums[0] + " " + nums[1] + " " + nums[2] + " " + nums[3] + "  △ " + rightPlaces + "个   ○ " + (rightDigits - rightPlaces) + "个");

        for (int i = 0; i < nums.Count; i++)
        {
            nums[i] = -1;
        }

    }



}
