namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Only Select is pinned to zero. Each later member's value is its position, so OrderChanges is
    /// 5.
    /// </summary>
    public enum RelationshipModifier
    {
        Select = 0,             //Select DataSet
        Unselect,               //Unselect DataSet
        Refer,                  //Refer D
        GlobalRefer,            //GlobalRefer DataSet
        Unrefer,                //Unrefer DataSet
        OrderChanges            //Change Config Order in same DataSet   
    }
}
