/*
 * Declares a class with no members, fields or behavior.
 */
using UnityEngine;

namespace UnityEngine.GameGrowth
{
    public class RuntimeExample
    {
    }
}
