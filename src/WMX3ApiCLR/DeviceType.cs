namespace WMX3ApiCLR
{
/*! \enum DeviceType
* \brief Type of device to target. Typically it will be DeviceTypeNormal, but DeviceTypeExitWOCnt is used when you want to exit within the user command callback 
* You will use only one command at a time that you can write cyclic commands in, so that you can make sure each one of them is sent within one cycle followed by device runSyncloop.
*/
public enum DeviceType {
	/**
	* \brief A normal device
	*/
	DeviceTypeNormal			= 0,
    /**
     * \brief 2019 MAY 18 Not supported 
     */
	DeviceTypeLowPriority		= 1,
    /**
     * \brief Internal use only 
     */
	DeviceTypeExitWOCnt			= 2,
    /**
     * \brief Internal use only 
     */
	DeviceTypeLowpriorityExitWOCnt	= 3,
} /* DeviceType */
}
//
/* ############################################################################ */
