/*
 * COM-visible class with a fixed GUID for notification activation; it declares no members, so all
 * behaviour comes from NotificationActivatorBase.
 */
using System;
using System.Runtime.InteropServices;
using BelveLia;
using BelveLia.Notifications;

namespace BelveLia
{
    [Guid("8ECAEA1E-3C1B-4901-9242-0B0F6003C4C3")]
    [ComSourceInterfaces(typeof(INotificationActivationCallback))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class NotificationActivator : NotificationActivatorBase
    {
    }
}
