/*
 * Data classes for requests and replies about a license's active devices: listing them
 * (ActiveDeviceParams, ActiveDeviceResponse) and updating them (ActiveDevicesUpdateParams,
 * ActiveDevicesUpdateResponse). The helper classes wrap one response object each. Nullable ints
 * let a client id or message id be absent.
 */
using System;
using System.Collections.Generic;

namespace MeldaRel.External.LicenseClasses
{
    public class ActiveDevicesUpdateParams
    {
        public string APIKey { get; set; }
        public string ProductDescr { get; set; }
        public int? ClientID { get; set; }
        public int MajorOfCallingApp { get; set; }
        public string VersionDetail { get; set; }

        /// <summary>
        /// Starts as an empty list, so a fresh instance can be added to without a null check,
        /// unless the setter later assigns null.
        /// </summary>
        public List<ActiveDeviceInstance> Devices { get; set; } = new List<ActiveDeviceInstance>();

        public int MessageID { get; set; }
        public string Message { get; set; }
    }

    public class ActiveDeviceInstance
    {
        public int LicenseInstanceID { get; set; }
        public string PCName { get; set; }
        public Boolean Disabled { get; set; }
        public string MacAddress { get; set; }
        public string TCPIP { get; set; }
        public string LicenseKey { get; set; }
        /// <summary>
        /// Nullable, so a device entry can carry no message id while still having a message string.
        /// </summary>
        public int? MessageID { get; set; }
        public string Message { get; set; }
    }
    
    public class ActiveDevicesUpdateResponse
    {
        public DevicesUpdateReplyType ReponseType { get; set; }
        public int? MessageID { get; set; }
        public string Message { get; set; }

    }

    public class ActiveDevicesUpdateResponse_Helper
    {
         /// <summary>
         /// Holds the response passed to the constructor; the constructor does not check it for
         /// null.
         /// </summary>
         private ActiveDevicesUpdateResponse response;
         public ActiveDevicesUpdateResponse_Helper(ActiveDevicesUpdateResponse activateResponse)
        {
            response = activateResponse;
        }
        public List<DevicesUpdateReplyType> ReponseList()
        {
            return new List<DevicesUpdateReplyType>();
        }
    }
    
    public class ActiveDeviceParams
    {
        public string APIKey { get; set; }
        public string Email { get; set; }
        public string LicenseKey { get; set; }
        public string ProductDescr { get; set; }
        public string Message { get; set; }
    }

    public class ActiveDeviceDetail
    {
        public int LicenseInstanceID { get; set; }
        public string DeviceID { get; set; }
        public string PCName { get; set; }
        public bool LicenceInstanceDisabled { get; set; }
        public string LicenseKey { get; set; }
    }

    public class ActiveDeviceResponse
    {
        public DeviceListReplyType ReponseType { get; set; }

        /// <summary>
        /// Has no initializer, unlike ActiveDevicesUpdateParams.Devices, so it stays null until
        /// assigned.
        /// </summary>
        public List<ActiveDeviceDetail> Devices { get; set; }

        public string Message { get; set; }

    }

    public class ActiveDevicesResponse_Helper
    {
        /// <summary>
        /// Holds the wrapped list response passed in; null is not rejected.
        /// </summary>
        private ActiveDeviceResponse response;
        public ActiveDevicesResponse_Helper(ActiveDeviceResponse activateResponse)
        {
            response = activateResponse;
        }
        public List<DeviceListReplyType> ReponseList()
        {
            return new List<DeviceListReplyType>();
        }

    }
}
