/*
 * A second EmailNotificationBase subtype that also calls SetConnection whenever an instance is
 * constructed.
 */
using System;

namespace DataObject {
    [Serializable]
    public class EmailNotificationHist : EmailNotificationBase {
        public EmailNotificationHist() {
            this.SetConnection();
        }
    }

}
