/*
 * Holds one application rule: process identity, two SHA-256 strings, control settings and a rule
 * type, plus a list of custom exception paths and an operation value. The constructor sets most
 * string properties to empty and Ruletype to 0.
 */
using System;
using System.Collections.Generic;

namespace NSEC.Core.Models.DLP
{
    public class AppRuleData
    {
        public System.Collections.Generic.List<string> CustomExcpath = new System.Collections.Generic.List<string>();
        public string Guid { get; set; }
        public string Des { get; set; }
        public string Process { get; set; }
        public string Sha256Official { get; set; }    
        public string Sha256 { get; set; }
        /// <summary>
        /// 校验机制，0代表si，1代表sha
        /// </summary>
        public int ValidationType { get; set; }
        public string ControlAttributes { get; set; }
        public string L1Ctrl { get; set; }
        public string L2Ctrl { get; set; }
        public int Ruletype { get; set; }

        public RuleOperation Operation;

        /// <summary>
        /// Guid is not set here, so it stays null until assigned, and ValidationType keeps its
        /// default of 0.
        /// </summary>
        public AppRuleData()
        {
            Des = "";
            Process = "";
            Sha256Official = "";
            Sha256 = "";
            ControlAttributes = "";
            L1Ctrl = "";
            L2Ctrl = "";
            Ruletype = 0;
        }
    }
}
