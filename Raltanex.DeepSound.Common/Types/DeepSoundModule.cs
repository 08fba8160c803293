/*
 * Defines the base class for pluggable modules, a value type for the supported audio formats, and
 * the input passed to a module when it loads. Modules get default button text, tooltip, icon and
 * shortcut, which subclasses can override, and LoadModule receives the main form, selected item,
 * command and data. AudioType values are compared by Code alone, and FromFile maps a file
 * extension to one of the five predefined instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Raltanex.DeepSound.Common.Types
{
    public abstract class DeepSoundModule
    {
        public abstract void LoadModule(ModuleInput input);

        public virtual string ButtonText
        {
            get
            {
                // Defaults to the runtime type name, so a subclass named ExportModule shows
                // "ExportModule".
                return this.GetType().Name;
            }
        }

        public virtual string ToolTipText
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public virtual Image ButtonIcon
        {
            get
            {
                // Creates a new Bitmap on every get.
                return SystemIcons.Application.ToBitmap();

            }
        }

        public virtual Keys ShortCutKey
        {
            get
            {
                // Keys.None means the module has no shortcut.
                return Keys.None;
            }
        }

    }

    public struct AudioType
    {

        /// <summary>
        /// These fields are mutable static fields, assigned once in the static constructor below.
        /// </summary>
        public static AudioType WAV;
        public static AudioType FLAC;
        public static AudioType WMA;
        public static AudioType MP3;
        public static AudioType APE;

        static AudioType()
        {
            WAV = new AudioType() { Code = 1, Extension = ".wav", Description = "Waveform Audio File Format (.wav)" };
            FLAC = new AudioType() { Code = 2, Extension = ".flac", Description = "Free Lossless Audio Codec (.flac)" };
            WMA = new AudioType() { Code = 3, Extension = ".wma", Description = "Windows media audio lossless (.wma)" };
            MP3 = new AudioType() { Code = 4, Extension = ".mp3", Description = "MPEG audio layer-3 (.mp3)" };
            APE = new AudioType() { Code = 5, Extension = ".ape", Description = "Monkey's Audio (.ape)" };
        }


        /// <summary>
        /// Only Code is compared, so Description and Extension do not affect equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is AudioType)
            {
                // For example, new AudioType { Code = 1 } equals WAV even though its Extension is
                // null.
                return ((AudioType)obj).Code == this.Code;
            }
            else
            {
                return false;
            }
        }

        public static bool operator ==(AudioType a, AudioType b)
        {
            return a.Code == b.Code;
        }

        public static bool operator !=(AudioType a, AudioType b)
        {
            return a.Code != b.Code;        
        }


        public int Code { get; set; }
        public string Description { get; set; }
        public string Extension { get; set; }

        /// <summary>
        /// Returns AudioType from file extension
        /// </summary>
        public static AudioType FromFile(string file)
        {
            // GetExtension keeps the leading dot, and lowercasing makes "Song.MP3" match ".mp3". A
            // null file makes GetExtension return null, so ToLower throws.
            string extensionLower = System.IO.Path.GetExtension(file).ToLower();

            switch (extensionLower)
            {
                case ".wav": return WAV;
                case ".flac": return FLAC;
                case ".wma": return WMA;
                case ".mp3": return MP3;
                case ".ape": return APE;
                default:
                    // A name with no extension yields an empty string and lands here.
                    throw new NotSupportedException("This file type is not supported.");
            }


        }

        public override string ToString()
        {
            // String conversion shows the description text, such as "MPEG audio layer-3 (.mp3)".
            return Description;
        }

    }

    /// <summary>
    /// Bundles everything a module receives in LoadModule. Every member is optional and settable.
    /// </summary>
    public class ModuleInput
    {
        public IMainForm MainForm { get; set; }
        public string SelectedItem { get; set; }
        public string Command { get; set; }
        public object Data { get; set; }
    }

}
