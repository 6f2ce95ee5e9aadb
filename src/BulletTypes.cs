using System;

/// <summary>
/// 子弹类型
/// </summary>
public enum Type
{
    /// <summary>
    /// Null is the default value for an unset type.
    /// </summary>
    Null,
    Sheel,//炮弹
    Scatter,//散弹
    Lightning,//闪电雾弹
    Fire,//火弹
    Ice,//冰冻
    Laser,//激光
    Venom,//毒液
    SheetLightning,//闪电弹
    Revolver,//左轮
}

/// <summary>
/// 子弹等级
/// </summary>
public enum BulletLevel
{
    /// <summary>
    /// 普通弹
    /// </summary>
    level1,

    /// <summary>
    /// 子弹二级
    /// </summary>
    level2,

    /// <summary>
    /// 终极形态
    /// </summary>
    level3
}

/// <summary>
/// 伤害元素
/// </summary>
public enum Element
{
    /// <summary>
    /// Null is the default, meaning no element.
    /// </summary>
    Null,
    Ice,
    Fire,
    Light,
    Dark,
}

/// <summary>
/// 子弹伤害统一借口
/// 需要获取伤害数值的函数获得bullet对象，调用Damage
/// </summary>
public interface IDamage
{
    /// <summary>
    /// Implementers read damage stats from the passed BulletData.
    /// </summary>
    void Damage(BulletData bulletData);
}
