/*
 * Lists the states of a monster search, with None as zero.
 */
using UnityEngine;

public enum SearchMonsterState
{
    None = 0,
    Confirm,
    Wait,
    Answer,
}
