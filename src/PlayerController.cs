/*
 * Moves the player from the raw axes each frame, sets its rotation from four inspector floats, and
 * on J spawns a bullet prefab under the BulletManager object aimed along the player's up vector.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float x;
    public float y;
    public float z;
    public float w;

    //是一个主摄像机
    private Camera mainCamera;
    // Start is called before the first frame update
    void Start()
    {
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

        List<int> ints = new List<int>();

        ints.Add(1);
        ints.Add(1);
        ints.Add(1);

        // Take(4) on a three-item list returns all three, so this logs 3.
        Debug.Log(ints.Take(4).ToList().Count());

    }
    float moveSpeed = 5f;
    // Update is called once per frame
    void Update()
    {
        float inputX = Input.GetAxisRaw("Horizontal");
        float inputY = Input.GetAxisRaw("Vertical");
        // Raw axes give -1, 0 or 1 each, so diagonal input moves about 1.41 times as fast.
        transform.position += new Vector3(inputX, inputY) * moveSpeed * Time.deltaTime;

        // Rotation is rebuilt every frame from x, y, z and w, which also decides the direction
        // bullets fire.
        transform.rotation = new Quaternion(x, y, z, w);

        if (Input.GetKeyDown(KeyCode.J))
        {
            GameObject go = Instantiate(Resources.Load<GameObject>("Prefabs/Bullets/C-Bullet"), transform.position, Quaternion.identity, GameObject.Find("BulletManager").transform);
            go.GetComponent<Bullet>().dir = transform.up;
        }

    }
}
