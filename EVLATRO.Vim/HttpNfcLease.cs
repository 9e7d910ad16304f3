/*
 * Handle on a remote lease named by the inherited managed object reference. Properties are read
 * through the inherited client, and progress and completion are forwarded to its service. Error
 * and Info are fetched once and then served from their fields, while InitializeProgress and State
 * query the service on every read. No order of calls is enforced.
 */
using System;
using VimApi25;

namespace EVLATRO.Vim
{
    public class HttpNfcLease : ManagedEntity
    {

        protected LocalizedMethodFault _error;
        protected HttpNfcLeaseInfo _info;
        protected int _initializeProgress;
        protected HttpNfcLeaseState _state;

        public HttpNfcLease(VimClient client, ManagedObjectReference mor):base(client, mor)
        {
        }

        public LocalizedMethodFault Error
        {
            get
            {
                // Null means not fetched yet. If the fetch also returns null, the next read asks
                // again, and once set the value is never refreshed here.
                if (_error == null)
                    _error = (LocalizedMethodFault)Utils.GetMoProperty("error", _mor, _client);
                return _error;
            }
        }

        public HttpNfcLeaseInfo Info
        {
            get
            {
                if (_info == null)
                    _info = (HttpNfcLeaseInfo)Utils.GetMoProperty("info", _mor, _client);
                return _info;
            }
        }

        public int InitializeProgress
        {
            get
            {
                VimApi25.ObjectContent[] ocary = _client.GetObjectProperties(_mor, new String[]{"initializeProgress"});
                // Any missing layer of the reply gives 0. Otherwise the value must be a boxed int
                // for the unboxing cast, so for example a boxed 40 returns 40.
                if (ocary == null || ocary.Length < 1 || ocary[0].propSet == null || ocary[0].propSet.Length < 1 || ocary[0].propSet[0].val == null) {
                    _initializeProgress = 0;
                } else {
                    _initializeProgress = (int)ocary[0].propSet[0].val;
                }
                return _initializeProgress;
            }
        }

        public HttpNfcLeaseState State
        {
            get
            {
                VimApi25.ObjectContent[] ocary = _client.GetObjectProperties(_mor, new String[]{"state"});
                if (ocary==null || ocary.Length<1 || ocary[0].propSet==null || ocary[0].propSet.Length<1 || ocary[0].propSet[0].val==null) {
                    _state = HttpNfcLeaseState.error;    
                } else {
                    Object val=ocary[0].propSet[0].val;
                    // The state arrives as a two-entry object array rather than a plain value. The
                    // first entry's Value must be HttpNfcLeaseState, and the second entry's Value
                    // picks the enum member.
                    if (!val.GetType().IsArray) {
                        _state = HttpNfcLeaseState.error;
                    } else {
                    Object[] vals=(Object[])val;
                    if (vals.Length != 2) {
                        _state = HttpNfcLeaseState.error;    
                    } else if (((System.Xml.XmlNode)vals[0]).Value!="HttpNfcLeaseState") {
                        _state = HttpNfcLeaseState.error;
                    } else {
                        // For example, "done" gives HttpNfcLeaseState.done. Unknown text, like
                        // every malformed reply above, yields error, so error also covers
                        // unreadable replies.
                        switch(((System.Xml.XmlCharacterData)vals[1]).Value) {
                          case "ready":
                              _state = HttpNfcLeaseState.ready; break;
                          case "initializing":
                              _state = HttpNfcLeaseState.initializing; break;
                          case "done":
                              _state = HttpNfcLeaseState.done; break;
                          default:
                              _state = HttpNfcLeaseState.error; break;
                        }
                    }
                    }
                }
                return _state;
            }
        }

        public void HttpNfcLeaseProgress(int percent)
        {
            // The call goes straight to the service, and the cached Info and Error are not
            // refreshed.
            _client.Service.HttpNfcLeaseProgress(_mor,percent); 
        }

        public void HttpNfcLeaseComplete()
        {
            _client.Service.HttpNfcLeaseComplete(_mor); 
        }
        
    }

}
