/*
 * The conversion rules the server client rests on, with no server: Utils wraps a generated value in
 * the wrapper of its own type (or the nearest wrapped base), keeps array nulls, and unwraps back;
 * MethodFault.GetFault turns a SOAP fault's detail into the typed fault.
 */
using System.Web.Services.Protocols;
using System.Xml;
using EVLATRO.Vim;
using Xunit;

namespace Tests.Vim
{
    public class UtilsTests
    {
        [Fact]
        public void VimToEVLATRO_WrapsByOwnTypeAndNearestWrappedBase()
        {
            VimApi25.ScsiLun[] luns = { new VimApi25.HostScsiDisk { uuid = "u1" }, null, new VimApi25.ScsiLun() };
            ScsiLun[] wrapped = (ScsiLun[])Utils.VimToEVLATRO(luns);
            Assert.Equal(3, wrapped.Length);
            Assert.Equal("u1", Assert.IsType<HostScsiDisk>(wrapped[0]).Uuid);
            Assert.Null(wrapped[1]);
            Assert.IsType<ScsiLun>(wrapped[2]);

            // No wrapper exists for the teaming policy, so the DynamicData wrapper holds it.
            Assert.Equal(typeof(DynamicData), Utils.VimToEVLATRO(new VimApi25.HostNicTeamingPolicy()).GetType());
            Assert.Equal("text", Utils.VimToEVLATRO("text"));
        }

        [Fact]
        public void EVLATROToVim_UnwrapsArraysAndReferences()
        {
            var disk = new VimApi25.HostScsiDisk();
            var back = (VimApi25.ScsiLun[])Utils.EVLATROToVim(new ScsiLun[] { new HostScsiDisk(disk), null });
            Assert.Same(disk, back[0]);
            Assert.Null(back[1]);
            var mor = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(new ManagedObjectReference { Type = "VirtualMachine", Value = "vm-1" });
            Assert.Equal("vm-1", mor.Value);
        }

        private static SoapException Fault(string detailXml)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<detail>" + detailXml + "</detail>");
            return new SoapException("fault", SoapException.ServerFaultCode, "", doc.DocumentElement);
        }

        [Fact]
        public void GetFault_BuildsTheTypedFaultFromTheDetail()
        {
            var challenge = MethodFault.GetFault(Fault("<SSPIChallengeFault xmlns=\"urn:vim25\"><base64Token>dG9rZW4=</base64Token></SSPIChallengeFault>"));
            Assert.Equal("dG9rZW4=", Assert.IsType<SSPIChallenge>(challenge).Base64Token);
            Assert.IsType<InvalidLogin>(MethodFault.GetFault(Fault("<InvalidLoginFault xmlns=\"urn:vim25\" />")));
            Assert.IsType<RuntimeFault>(MethodFault.GetFault(Fault("<RuntimeFaultFault xmlns=\"urn:vim25\" />")));
            Assert.Null(MethodFault.GetFault(Fault("<SomethingElse />")));
        }
    }
}
