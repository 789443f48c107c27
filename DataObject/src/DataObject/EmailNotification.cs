/*
 * A concrete EmailNotificationBase type whose constructor calls SetConnection on each
 * construction.
 */
using System;

namespace DataObject {
    [Serializable]
    public class EmailNotification : EmailNotificationBase {
        public EmailNotification() {
            this.SetConnection();
        }
    }
}
