/*
 * Holds the stats a bullet carries as inspector fields; Bullet inherits them and moves along dir
 * at flySpeed, and PlayerController sets dir when it spawns one.
 */
using UnityEngine;

/// <summary>
/// 子弹数据
/// </summary>
public class BulletData : MonoBehaviour
{
    [Header("子弹基础数据")]
    [HideInInspector]
    public BulletData bulletData;
    [Header("子弹类型")]
    public Type type;
    [Header("子弹等级")]
    public BulletLevel bulletLevel;
    [SerializeField]
    [Header("子弹伤害")]
    public float damage;
    [Header("子弹属性")]
    public Element element;
    [Header("子弹方向")]
    public Vector2 dir;
    /// <summary>
    /// Bullet.Start sets this to 8, so a Bullet flies at 8 whatever the inspector holds.
    /// </summary>
    [Header("飞行速度")]
    public float flySpeed;
    [Header("攻击速度")]
    public float attackSpeed;
    [Header("攻击范围")]
    public float attackRange;
    [Header("暴击率")]
    public float crit;
    [Header("暴击伤害加成比率")]
    public float critDamageBonus = 0.5f;
    [Header("穿透力")]
    public float penetrability;
    [Header("特殊效果")]

    [Header("特效等级")]
    public int effectLevel;
}
