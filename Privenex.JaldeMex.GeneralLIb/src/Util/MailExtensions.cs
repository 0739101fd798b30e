/*
 * Extension methods that add several attachments or address strings to System.Net.Mail collections
 * in one call, in the order given.
 */
using System.Net.Mail;
using System.Runtime.CompilerServices;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class MailExtensions
    {
        public static void AddRange(this AttachmentCollection attachment,
            params Attachment[] attachments)
        {
            // A null array, or one for which None() holds, leaves the collection unchanged.
            if (attachments == null || attachments.None()) return;

            foreach (var attachm in attachments)
            {
                attachment.Add(attachm);
            }
        }

        public static void AddRange(this MailAddressCollection AddressCollection,
            params string[] addresses)
        {
            if (addresses == null || addresses.None()) return;

            foreach (var address in addresses)
            {
                // Each string is parsed by MailAddressCollection.Add.
                AddressCollection.Add(address);
            }
        }
    }
}
