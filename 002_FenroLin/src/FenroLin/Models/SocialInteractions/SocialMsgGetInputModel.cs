/*
 * Request and reply shapes for social messages attached to a dynamic form instance. One asks for
 * messages by message, form, instance and user ids, one returns a list of SocialMessage rows, and
 * one adds a message text. The get and add inputs carry the same identifying fields and session
 * key.
 */
using FenroLin.SQLiteTables.SocialInteractions;
using System.Collections.Generic;

namespace FenroLin.Models.SocialInteractions
{
    public class SocialMsgGetInputModel
    {
        public SocialMsgGetInputModel() { }
        public int SocialMsgId { get; set; }
        public int DynFormId { get; set; }
        public int InstanceId { get; set; }
        public int FenroLinId { get; set; }
        public int IsEmployee { get; set; }
        public string FenroLinKey { get; set; }
        public string AppVersion { get; set; }
    }

    public class SocialMsgUnSyncOutModel
    {
        public List<SocialMessage> msgs { get; set; }
    }

    public class SocialMsgAddInputModel
    {
        public int SocialMsgId { get; set; }
        public int DynFormId { get; set; }
        public int InstanceId { get; set; }
        public int FenroLinId { get; set; }
        public string SocialMsg { get; set; }
        public int IsEmployee { get; set; }
        public string FenroLinKey { get; set; }
        public string AppVersion { get; set; }
    }
}
