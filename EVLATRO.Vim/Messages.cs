/*
 * Gives typed access to the assembly's localized message strings. A lazily created ResourceManager
 * reads the embedded resources under the base name EVLATRO.Vim.Messages. Each string property
 * looks up one key, using the culture override when one is set.
 */
namespace EVLATRO.Vim {
    /** <summary>
      A strongly-typed resource class, for looking up localized strings, etc.
                </summary> */
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {

        /// <summary>
        /// Null until the first access to ResourceManager, then reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Stays null until Culture is assigned; GetString with a null culture falls back to the
        /// current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /** <summary>
              Returns the cached ResourceManager instance used by this class.
                        </summary> */
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // No lock guards this check, so two threads arriving first may each create a
                // manager, and the last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's name. A mismatch does not
                    // fail here; it surfaces as MissingManifestResourceException on the first
                    // GetString call.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EVLATRO.Vim.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /** <summary>
              Overrides the current thread's CurrentUICulture property for all
              resource lookups using this strongly typed resource class.
                        </summary> */
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string NullReference {
            get {
                // GetString returns null when the key is missing from every resource set it
                // searches, so callers can receive null.
                return ResourceManager.GetString("NullReference", resourceCulture);
            }
        }
        
        internal static string UnknownType {
            get {
                // Looked up the same way as NullReference, with UnknownType as the key.
                return ResourceManager.GetString("UnknownType", resourceCulture);
            }
        }
    }
}
