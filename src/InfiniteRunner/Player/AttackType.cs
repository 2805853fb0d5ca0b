/*
 * Lists the attack modes: none, fixed, or projectile.
 */
using UnityEngine;

namespace InfiniteRunner.Player
{
    public enum AttackType
    {
        None,
        Fixed,
        Projectile,
    }
}
