/*
 * Round-trips server DTOs through the serializers that DtoSerializers builds. It checks that
 * subclasses are resolved, that LinkType and JobStatus travel under the EntityModel contract
 * namespace, that Clone copies, and what JSON names the inventory DTO uses. Write returns the XML
 * as UTF-8 text, and Read parses it back through an XmlReader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract;
using Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory;
using Xunit;
using JobStatus = Pritatro.CommonCPS.Server.CommonDBConstants.JobStatus;

namespace Tests.EntityModelDto
{
    public class DtoSerializersTests
    {
        private static string Write(DataContractSerializer ser, object graph)
        {
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, graph);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static object Read(DataContractSerializer ser, string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
                return ser.ReadObject(reader);
        }

        [Fact]
        public void RadioSummarySubclassRoundTrips()
        {
            var dto = new MatrixRadioSummaryDTO { Uuid = Guid.NewGuid(), SerialNumber = "481TGR1234", JobStatus = JobStatus.JOB_STATUS_TRANSFERRED_50, LinkType = LinkType.PEER };
            // Although the serializer is built for the base RadioSummaryDTO, it writes and reads
            // the MatrixRadioSummaryDTO subclass.
            DataContractSerializer ser = DtoSerializers.DataContractSerializer(typeof(RadioSummaryDTO));

            var back = Assert.IsType<MatrixRadioSummaryDTO>(Read(ser, Write(ser, dto)));

            Assert.Equal(dto.Uuid, back.Uuid);
            Assert.Equal("481TGR1234", back.SerialNumber);
            Assert.Equal(JobStatus.JOB_STATUS_TRANSFERRED_50, back.JobStatus);
            Assert.Equal(LinkType.PEER, back.LinkType);
        }

        [Fact]
        public void LinkTypeIsWrittenUnderItsOldNameAndReadBackAsTheNewType()
        {
            // With object as the root type, the serializer writes an i:type attribute, which makes
            // the enum's contract name visible in the XML.
            DataContractSerializer ser = DtoSerializers.DataContractSerializer(typeof(object));

            string xml = Write(ser, LinkType.PEER);

            // LinkType is written under the EntityModel contract namespace with the contract name
            // LinkType, and it reads back as the LinkType enum.
            Assert.Contains("http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel", xml);
            Assert.Contains(":LinkType\"", xml);
            Assert.Equal(LinkType.PEER, Read(ser, xml));
        }

        [Fact]
        public void OldJobStatusWireNameReadsAsTheNewEnum()
        {
            // The XML names JobStatus in the EntityModel contract namespace, but it is read as the
            // CommonDBConstants JobStatus aliased at the top of the file.
            string xml = "<anyType xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:a=\"http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel\""
                + " i:type=\"a:JobStatus\" xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">JOB_STATUS_FAILED</anyType>";

            Assert.Equal(JobStatus.JOB_STATUS_FAILED, Read(DtoSerializers.DataContractSerializer(typeof(object)), xml));
        }

        [Fact]
        public void CloneCopiesTheDto()
        {
            var dto = new JobContainerSummaryDTO { Uuid = Guid.NewGuid(), Timestamp = new byte[] { 1, 2 } };

            var copy = Assert.IsType<JobContainerSummaryDTO>(dto.Clone());

            Assert.NotSame(dto, copy);
            Assert.Equal(dto.Uuid, copy.Uuid);
            // The copy is shallow: both DTOs share the same Timestamp array.
            Assert.Same(dto.Timestamp, copy.Timestamp);
        }

        [Fact]
        public void SystemInventoryIsWrittenAsJsonWithItsWireNames()
        {
            var inventory = new SystemInventoryDTO { SystemUUID = "sys-1", SystemName = "North" };
            // A new DTO already has its Inventory and Cmsses.Modified collections, so no setup is
            // needed before adding.
            inventory.Inventory.Cmsses.Modified.Add(new CmssDTO { UUID = "c-1", ModelNumber = "CMSS", SerialNumber = "S1" });

            var ser = new DataContractJsonSerializer(typeof(SystemInventoryDTO));
            string json;
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, inventory);
                json = Encoding.UTF8.GetString(ms.ToArray());
            }

            // The JSON uses lower-camel member names, as in "inventory", "cmsses", "uuid" and
            // "systemUUID".
            Assert.Contains("\"inventory\":{\"cmsses\":{", json);
            Assert.Contains("\"uuid\":\"c-1\"", json);
            Assert.Contains("\"systemUUID\":\"sys-1\"", json);
        }
    }
}
