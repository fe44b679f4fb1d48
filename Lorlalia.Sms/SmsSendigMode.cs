/*
 * Defines the SMS sending modes as enum values and offers them as combo box items, each pairing a
 * value with its display label.
 */
using System;
using System.Collections;
using Gardatra.Util;

namespace Lorlalia.Sms
{
    public class SmsSendigMode
    {
        public enum Type
        {
            bipkampany = 1,
            t_mobile = 2
        }

        /// <summary>
        /// A new list is built on every read, so changes to one result never reach later callers.
        /// </summary>
        public static ArrayList Types { get 
        {
            ArrayList lst = new ArrayList();
            lst.Add(new CustomComboBoxItem((int)Type.bipkampany, "Bip!Kampány"));
            lst.Add(new CustomComboBoxItem((int)Type.t_mobile, "T-Mobil"));
            return lst;
        } }

       
    }
}
