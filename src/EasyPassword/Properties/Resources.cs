/*
 * Exposes named strings as static read-only properties. Each one looks up its value by a fixed key
 * through ResourceManager under resourceCulture on every read, with no caching, so a culture
 * change shows up on the next access.
 */
namespace EasyPassword.Properties
{
    /// <summary>
    /// The string resources of Resources.resx, which the designer file lacks.
    /// </summary>
    internal partial class Resources
    {
        internal static string AlreadyExists
        {
            get
            {
                // The key literal must match the resource entry name exactly. Renaming the
                // property alone keeps the lookup working, but editing the literal breaks it.
                return ResourceManager.GetString("AlreadyExists", resourceCulture);
            }
        }

        internal static string Confirm
        {
            get
            {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }

        /// <summary>
        /// Each getter works the same way; only the key differs.
        /// </summary>
        internal static string DuplicateAccNameErrorMsg
        {
            get
            {
                // Callers show this text when the account name they are checking is already
                // present.
                return ResourceManager.GetString("DuplicateAccNameErrorMsg", resourceCulture);
            }
        }

        internal static string EnterAccNameErrorMsg
        {
            get
            {
                // Read together with PleaseEnter and PleaseSelect: separate short strings that
                // callers can combine into messages.
                return ResourceManager.GetString("EnterAccNameErrorMsg", resourceCulture);
            }
        }

        internal static string Group
        {
            get
            {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }

        internal static string Name
        {
            get
            {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string PleaseEnter
        {
            get
            {
                return ResourceManager.GetString("PleaseEnter", resourceCulture);
            }
        }

        internal static string PleaseSelect
        {
            get
            {
                return ResourceManager.GetString("PleaseSelect", resourceCulture);
            }
        }

        internal static string PleaseSelectFormList
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectFormList", resourceCulture);
            }
        }

        internal static string SelectGroupErrorMsg
        {
            get
            {
                // Callers use this as the error text when no group has been chosen.
                return ResourceManager.GetString("SelectGroupErrorMsg", resourceCulture);
            }
        }

        internal static string SureMsg
        {
            get
            {
                // Read alongside Confirm as a confirmation prompt; each is fetched on its own
                // access.
                return ResourceManager.GetString("SureMsg", resourceCulture);
            }
        }
    }
}
