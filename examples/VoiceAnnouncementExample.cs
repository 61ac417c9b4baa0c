using System;
using System.Collections.Generic;
using StandInRadio;
using voice_announcement;

namespace Examples
{
    // 034: "voiceannouncement <file.wav> ..." validates the sound files, uploads them to a stand-in radio (stubs/Radio)
    // that holds at most 60 s of announcements, and lists the radio's announcement files with their durations (ms).
    public static class VoiceAnnouncementExample
    {
        public static int Run(string[] args)
        {
            var radio = new InMemoryRadio(new Dictionary<string, string>());
            var va = new VoiceAnnouncement(radio, "<VA_CONFIG><DEVICE_DIR>/va</DEVICE_DIR><MAX_TOTAL_AUDIO_DURATION>60000</MAX_TOTAL_AUDIO_DURATION></VA_CONFIG>");
            constants.FileOperationCallback print = (file, errorID, result) =>
            {
                Console.WriteLine(file + ": " + (errorID == 0 ? "ok " + result : "error " + errorID));
                return true;
            };
            Console.WriteLine("validate:");
            va.ValidateFiles(args, print);
            Console.WriteLine("upload:");
            try
            {
                va.UploadFiles(args, file => true, print);
            }
            catch (custom_exception.CCustomException e)
            {
                Console.WriteLine("refused: error " + e.ErrorID);
            }
            Console.WriteLine("on the radio:");
            foreach (KeyValuePair<string, int> file in va.ListFiles())
                Console.WriteLine(file.Key + " " + file.Value + " ms");
            return 0;
        }
    }
}
