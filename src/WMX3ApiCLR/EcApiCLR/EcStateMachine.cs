/*
 * Lists the state values: None to SafeOp take 0 to 4, and Op is set to 8.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcStateMachine
    {
        None,
        Init,
        PreOp,
        Boot,
        SafeOp,
        Op = 8
    }
}
