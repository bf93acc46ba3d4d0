/*
 * Two enums: AI behaviour states, and an alignment to corners or to top or bottom middle.
 */
using UnityEngine;

public enum AIState
{

    Idle,
    Patrol,
    Attacking,
    TurnPosition


}

public enum Alignment
{
    None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot

}
