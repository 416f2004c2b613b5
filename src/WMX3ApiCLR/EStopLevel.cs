namespace WMX3ApiCLR
{
/// <summary>
/// Final is 0, so Level1 takes 1 by implicit numbering.
/// </summary>
public enum EStopLevel {
    /*!
     * \brief The final E-Stop level that will quick stop all axes and notify all DI events.
     */
    Final = 0x00,
    Level1 ,
} /* EStopLevel */
}
//
/* ############################################################################ */
