using UnityEngine;

/// <summary>
/// 子弹
/// </summary>
public class Bullet : BulletData
{
    /// <summary>
    /// 判断是否触发了攻击
    /// </summary>
    private bool canAttack;

    private float startTime;//子弹发射的时间
    private float intervalTime;//间隔时间

    // Start is called before the first frame update
    void Start()
    {
        // intervalTime is zero, so movement and hitting start on the first physics step after any
        // positive fixed delta.
        intervalTime = 0;
        flySpeed = 8;
    }

    void FixedUpdate()
    {
        // startTime counts physics time since the last hit and is never reset except on a hit.
        startTime += Time.fixedDeltaTime;
        if (startTime > intervalTime)
        {
            transform.Translate(dir * flySpeed * Time.fixedDeltaTime);
            canAttack = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy" && canAttack)
        {
            // Resetting here means a re-enabled bullet waits intervalTime again before it can hit.
            startTime = 0;//生效上一个方法后，重置时间
            canAttack = false;
            this.gameObject.SetActive(false);
        }
    }
}
