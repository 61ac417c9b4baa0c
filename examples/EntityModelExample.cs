/*
 * Round-trips two object graphs through DataContractSerializer, printing the XML of each. The DTO
 * is built as a MatrixRadioSummaryDTO but written with a serializer for RadioSummaryDTO, and the
 * read-back line prints the runtime type that comes out. The radio is linked to its codeplug only
 * by setting the codeplug's Device, and the read-back codeplug count shows whether that link
 * reaches the radio's side.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Pritatro.CommonCPS.Server.EntityModel;
using JobStatus = Pritatro.CommonCPS.Server.CommonDBConstants.JobStatus;

namespace Examples
{
    // 016/019/026: "entitymodel <serialNumber> <jobStatus>" writes a radio summary DTO (016, its enums from 019) and a radio
    // entity with its codeplug (026), prints the XML, reads both back and prints what came back.
    public static class EntityModelExample
    {
        private static object RoundTrip(DataContractSerializer ser, object graph)
        {
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, graph);
                Console.WriteLine(Encoding.UTF8.GetString(ms.ToArray()));
                // WriteObject leaves the stream at its end; without rewinding, ReadObject would
                // start reading there and fail.
                ms.Position = 0;
                return ser.ReadObject(ms);
            }
        }

        public static int Run(string[] args)
        {
            // Enum.Parse accepts a member name or a number; an unknown name throws
            // ArgumentException and ends the run.
            var dto = new MatrixRadioSummaryDTO { Uuid = Guid.NewGuid(), SerialNumber = args[0], JobStatus = (JobStatus)Enum.Parse(typeof(JobStatus), args[1]) };
            var dtoBack = (RadioSummaryDTO)RoundTrip(DtoSerializers.DataContractSerializer(typeof(RadioSummaryDTO)), dto);
            Console.WriteLine("DTO read back: " + dtoBack.GetType().Name + " " + dtoBack.SerialNumber + " " + dtoBack.JobStatus);

            Radio radio = Radio.CreateRadio(Guid.NewGuid().ToString(), args[0], new byte[] { 1 }, 0);
            MatrixCodeplug codeplug = MatrixCodeplug.CreateMatrixCodeplug(Guid.NewGuid().ToString(), new byte[] { 2 });
            // Only the codeplug side of the link is set here.
            codeplug.Device = radio;
            var radioBack = (Radio)RoundTrip(new DataContractSerializer(typeof(Radio)), radio);
            Console.WriteLine("Entity read back: " + radioBack.SerialNumber + " with " + radioBack.Codeplugs.Count + " codeplug(s)");
            return 0;
        }
    }
}
