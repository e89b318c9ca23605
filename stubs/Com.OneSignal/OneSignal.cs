// Stand-in for the OneSignal push SDK: keeps the handlers it is given (tags go to no server here); a test raises a push with OneSignal.Current.Notify.
using System;
using Com.OneSignal.Abstractions;

namespace Com.OneSignal
{
    public static class OneSignal
    {
        public static OneSignalImplementation Current { get; } = new OneSignalImplementation();
    }

    public class OneSignalImplementation
    {
        Action<OSNotificationOpenedResult> opened;
        Action<OSNotification> received;
        string userId;

        /// <summary>
        /// appId is ignored here; the SDK uses it to register the device with that OneSignal app.
        /// </summary>
        public Builder StartInit(string appId)
        {
            return new Builder(this);
        }

        public void SendTag(string key, string value)
        {
        }

        public void DeleteTag(string key)
        {
        }

        /// <summary>userId is null until EndInit has registered the device.</summary>
        public OSPermissionSubscriptionState GetPermissionSubscriptionState()
        {
            return new OSPermissionSubscriptionState { subscriptionStatus = new OSSubscriptionState { userId = userId } };
        }

        /// <summary>A push arrives and the user opens it: the received handler, then the opened handler.</summary>
        public void Notify(string title, string body)
        {
            var notification = new OSNotification { Title = title, Body = body };
            received?.Invoke(notification);
            opened?.Invoke(new OSNotificationOpenedResult { notification = notification });
        }

        public class Builder
        {
            readonly OneSignalImplementation owner;
            Action<OSNotificationOpenedResult> opened;
            Action<OSNotification> received;

            internal Builder(OneSignalImplementation owner)
            {
                this.owner = owner;
            }

            public Builder HandleNotificationOpened(Action<OSNotificationOpenedResult> handler)
            {
                opened = handler;
                return this;
            }

            public Builder HandleNotificationReceived(Action<OSNotification> handler)
            {
                received = handler;
                return this;
            }

            public void EndInit()
            {
                owner.opened = opened;
                owner.received = received;
                // A random GUID made on the device, whereas the SDK's userId is the player id that
                // OneSignal's servers assign.
                if (owner.userId == null)
                    owner.userId = Guid.NewGuid().ToString();
            }
        }
    }
}

namespace Com.OneSignal.Abstractions
{
    public class OSNotification
    {
        public string Title { get; set; }
        public string Body { get; set; }

        public override string ToString()
        {
            return Title + ": " + Body;
        }
    }

    public class OSNotificationOpenedResult
    {
        public OSNotification notification { get; set; }
    }

    public class OSPermissionSubscriptionState
    {
        public OSSubscriptionState subscriptionStatus { get; set; }
    }

    public class OSSubscriptionState
    {
        public string userId { get; set; }
    }
}
