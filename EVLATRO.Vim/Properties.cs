/*
 * Wraps the parts of property collector queries and their results. These are the selection and
 * traversal specifications that describe a walk from one object to related ones, the name-value
 * pairs returned per property, and the fault reported for a property that could not be read.
 * TraversalSpec nests further SelectionSpec wrappers through SelectSet and converts them with
 * Utils in both directions. DynamicProperty keeps its own typed field instead of the inherited
 * one, so it needs no casts.
 */
using System;
using System.IO;
using System.Web;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace EVLATRO.Vim {
    public class SelectionSpec : DynamicData {

        public SelectionSpec()
        {
            vim = new VimApi25.SelectionSpec();
        }
        public SelectionSpec(VimApi25.SelectionSpec input) {
            vim = input;
        }

        public string Name {
            get { return ((VimApi25.SelectionSpec)vim).name; }
            set { ((VimApi25.SelectionSpec)vim).name = value; }
        }
    } // End of type SelectionSpec

    public class TraversalSpec : SelectionSpec {

        public TraversalSpec()
        {
            vim = new VimApi25.TraversalSpec();
        }
        public TraversalSpec(VimApi25.TraversalSpec input) {
            vim = input;
        }

        public string Path {
            get { return ((VimApi25.TraversalSpec)vim).path; }
            set { ((VimApi25.TraversalSpec)vim).path = value; }
        }
    
        /// <summary>
        /// Converted to wrappers on read and back to VimApi25.SelectionSpec[] on write. Either cast
        /// throws InvalidCastException if the conversion yields another array type.
        /// </summary>
        public SelectionSpec[] SelectSet {
            get { return (SelectionSpec[])Utils.VimToEVLATRO(((VimApi25.TraversalSpec)vim).selectSet); }
            set { ((VimApi25.TraversalSpec)vim).selectSet = (VimApi25.SelectionSpec[])Utils.EVLATROToVim(value); }
        }
    
        /// <summary>
        /// Null maps to skipSpecified being false, which XmlSerializer omits. Setting null leaves
        /// the stored skip value unchanged but unsent.
        /// </summary>
        public Nullable<bool> Skip {
            get {
                    if(((VimApi25.TraversalSpec)vim).skipSpecified) {
                        return ((VimApi25.TraversalSpec)vim).skip;
                    }
                    else {
                        return null;
                    }
            }
            set {
                    if(value == null) {
                        ((VimApi25.TraversalSpec)vim).skipSpecified = false;
                    }
                    else {
                        ((VimApi25.TraversalSpec)vim).skipSpecified = true;
                        ((VimApi25.TraversalSpec)vim).skip = (bool)value;
                    }
            }
        }
    
        public string Type {
            get { return ((VimApi25.TraversalSpec)vim).type; }
            set { ((VimApi25.TraversalSpec)vim).type = value; }
        }
    } // End of type TraversalSpec

    public class DynamicProperty {
        /// <summary>
        /// Typed as VimApi25.DynamicProperty rather than the base field the other wrappers cast, so
        /// Name and Val read the service fields directly.
        /// </summary>
        internal VimApi25.DynamicProperty vim;
        public DynamicProperty()
        {
            vim = new VimApi25.DynamicProperty();
        }
        public DynamicProperty(VimApi25.DynamicProperty input) {
            vim = input;
        }
  
        public string Name {
            get { return vim.name; }
            set { vim.name = value; }
        }
  
        public object Val {
            // val is typed object, so both directions go through Utils, and the caller must
            // inspect the runtime type of the result.
            get { return Utils.VimToEVLATRO(vim.val); }
            set { vim.val = Utils.EVLATROToVim(value); }
        }
    } // End of type DynamicProperty

    public class MissingProperty : DynamicData {
        public MissingProperty()
        {
            vim = new VimApi25.MissingProperty();
        }
        public MissingProperty(VimApi25.MissingProperty input) {
            vim = input;
        }

        public LocalizedMethodFault Fault {
            // The nested fault is converted by Utils on both get and set, and cast to
            // LocalizedMethodFault on read.
            get { return (LocalizedMethodFault)Utils.VimToEVLATRO(((VimApi25.MissingProperty)vim).fault); }
            set { ((VimApi25.MissingProperty)vim).fault = (VimApi25.LocalizedMethodFault)Utils.EVLATROToVim(value); }
        }
    } // End of type MissingProperty
}
