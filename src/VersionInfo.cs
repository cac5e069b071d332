/*
 * Holds one device's one-byte short address and its version string as plain get/set properties
 * with no checks, so either can be set on its own and the version stays null until assigned.
 */
using System;






namespace SmartKeyTool

{
    public class VersionInfo

    {

        private byte shortAddress;



        private string strVersion;



        /// <summary>

        /// 产品地址

        /// </summary>

        public byte ShortAdress

        {

            get { return shortAddress; }

            set { shortAddress = value; }

        }

        /// <summary>

        /// 产品版本

        /// </summary>

        public string Version

        {

            get { return strVersion; }

            set

            {

                strVersion = value;

            }

        }

    }

}
