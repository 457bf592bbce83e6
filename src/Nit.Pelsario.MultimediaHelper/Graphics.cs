/*
 * Turns the font glyphs in an NFZ file into EXECUTE messages and sends them one at a time through
 * a Core object. GetExecuteFontCharMessagesFromNFZ reads the file into memory, gets its fonts from
 * ImageConverter, and packs each font into an ExecuteFontChar message.
 * sendNFZFontCharBlockedMessages subscribes to the core's end-of-sending event and sends the first
 * message. core_OnBlockedMessagesEndSending then sends each following message as the previous one
 * ends. The batch state lives in nfz, nfzToSend and maxBlockSize, and COM clients get true after
 * the last message or false when the core reports false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Nit.Pelsario.MultimediaLib;
using Nit.Pelsario.Comm.Core;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.MultimediaHelper
{
    /// <summary>
    /// Dispatch interface through which COM clients receive the OnNFZBlockedMessagesEndSending
    /// event raised by Graphics.
    /// </summary>
    [Guid("AD36EC8A-4B27-472c-89C1-5829A31C16E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMultimediaHelperEvents
    {
        [DispId(1)]
        void OnNFZBlockedMessagesEndSending(bool sending);
    }

    [ComSourceInterfaces(typeof(IMultimediaHelperEvents))]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4B6D9C97-CBF8-4382-B406-6CBA91AEE702")]
    public class Graphics
    {
        [Guid("B1AA2B19-8B4C-4f7b-A566-D206AEF79002")]
        public delegate void OnNFZBlockedMessagesEndSendingEventHandler(bool sending);

        [ComVisible(false)]
        private const short PD_INFOBYTEFONTCHAR = 5;

        /// <summary>
        /// Messages not yet handed to the core: -1 means idle and 0 means the last one is out. The
        /// next index is nfz.Length - nfzToSend, so with 3 messages nfz[0], nfz[1] and nfz[2] go
        /// out as the counter falls 2, 1, 0.
        /// </summary>
        [ComVisible(false)]
        private int nfzToSend = -1;   
        [ComVisible(false)]
        private IMessage[] nfz = null;
        [ComVisible(false)]
        private Core core = null;
        /// <summary>
        /// Block size reused for every message after the first, copied from maxByteToSend.
        /// </summary>
        [ComVisible(false)]
        private Int32 maxBlockSize = 0;

        private OnNFZBlockedMessagesEndSendingEventHandler m_OnNFZBlockedMessagesEndSendingEventHandler;
        [DispId(5)]
        public event OnNFZBlockedMessagesEndSendingEventHandler OnNFZBlockedMessagesEndSending
        {
            // Synchronized locks the instance so concurrent subscribe and unsubscribe calls cannot
            // lose a handler.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                m_OnNFZBlockedMessagesEndSendingEventHandler += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                m_OnNFZBlockedMessagesEndSendingEventHandler -= value;
            }
        }

        [DispId(2)]
        public void Close()
        {
            // Detaching stops events from this core driving the batch; nfz and nfzToSend are left
            // as they are.
            if (core != null)
            {
                core.OnBlockedMessagesEndSending -= new Core.OnBlockedMessagesEndSendingEventHandler(core_OnBlockedMessagesEndSending);
                core = null;
            }
        }

        [DispId(3)]
        public IMessage[] GetExecuteFontCharMessagesFromNFZ(string pathNFZFile)
        {
            // The case-insensitive extension check returns null for any non-.NFZ file instead of
            // throwing.
            if ((new System.IO.FileInfo(pathNFZFile).Extension.ToUpper()) != ".NFZ")
                return null;

            List<IMessage> messages = null;
            MemoryStream srcNFZStream = null;
            try
            {
                srcNFZStream = getStreamFromFile(pathNFZFile);
                if (srcNFZStream != null)
                {
                    srcNFZStream.Position = 0;
                    Nit.Pelsario.MultimediaLib.ImageConverter converter = new Nit.Pelsario.MultimediaLib.ImageConverter();
                    List<GraphicFont> fonts = converter.GetGraphicObjectsFromNFZ(srcNFZStream);
                    if ((fonts != null) && (fonts.Count > 0))
                    {
                        messages = new List<IMessage>();
                        for (Int32 c = 0; c < fonts.Count; c++)
                        {
                            byte[] dataFontName = null;
                            if (isHexString(fonts[c].UnicodeName))
                            {
                                dataFontName = stringToBytes(fonts[c].UnicodeName);
                            }
                            else
                                throw new Exception(String.Format("{0}: '{1}' {2}.", "The font name", fonts[c].UnicodeName, "is not in unicode codification"));

                            if (dataFontName.Length != 2)
                                throw new Exception(String.Format("{0}. '{1}' {2}.", "The font name", fonts[c].UnicodeName, "is not valid, it is must be four characters long"));

                            ExecuteFontChar m = new ExecuteFontChar();
                            byte[] imageArray = fonts[c].ByteArray;
                            // INFO length is the image bytes plus the 5 header bytes, e.g. 200 + 5
                            // = 205; Convert.ToInt16 throws OverflowException above 32767.
                            Int16 infoDataLength = Convert.ToInt16(imageArray.Length + PD_INFOBYTEFONTCHAR);
                            m.FieldFT = Message.EXECUTE;
                            m.FieldFC = new byte[1] { 105 };
                            // PD is the constant 5 followed by the INFO length, high byte first,
                            // e.g. 205 gives 5, 0x00, 0xCD.
                            m.FieldPD = new byte[3]{ 5, 
                                                     (byte)((infoDataLength & 0xFF00) >> 8),
                                                     (byte)(infoDataLength & 0x00FF)
                                                   };
                            byte[] infoData = new byte[infoDataLength];
                            infoData[0] = dataFontName[0];
                            infoData[1] = dataFontName[1];
                            // Height, width and height each take one byte, so only the low 8 bits
                            // of a dimension over 255 are kept.
                            infoData[2] = (byte)fonts[c].OriginalImage.Size.Height;
                            infoData[3] = (byte)fonts[c].OriginalImage.Size.Width;
                            infoData[4] = (byte)fonts[c].OriginalImage.Size.Height;
                            // Image bytes follow the 5-byte header.
                            imageArray.CopyTo(infoData, PD_INFOBYTEFONTCHAR);
                            m.FieldINFO = infoData;
                            // The FCS is computed only after all other fields are set.
                            m.CalculateFCS();
                            messages.Add(m);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The memory stream is released whether the conversion finished or threw.
                if (srcNFZStream != null)
                {
                    srcNFZStream.Close();
                    srcNFZStream.Dispose();
                    srcNFZStream = null;
                }
            }
            // Null when no font was found, otherwise one message per font in file order.
            return messages == null ? null : messages.ToArray();
        }

        [DispId(4)]
        public void SendNFZFontCharBlockedMessages(string pathNFZFile, Int32 maxByteToSend, ref Nit.Pelsario.Comm.Core.Core coreObj)
        {
            sendNFZFontCharBlockedMessages(pathNFZFile, maxByteToSend, ref coreObj);
        }

        [ComVisible(false)]
        private void core_OnBlockedMessagesEndSending(bool sending)
        {
            if (sending)
            {
                if (nfzToSend > 0)
                {
                    // Sends the next pending message with the stored block size, then counts it as
                    // sent.
                    core.SendBlockedMessage(nfz[nfz.Length - nfzToSend], maxBlockSize);
                    nfzToSend--;
                }
                else if (nfzToSend == 0)
                {
                    // Counter 0 means the last message has just finished, so clients get true and
                    // the state returns to idle.
                    if (m_OnNFZBlockedMessagesEndSendingEventHandler != null)
                        m_OnNFZBlockedMessagesEndSendingEventHandler(true);
                    nfz = null;
                    nfzToSend = -1;
                }
            }
            else
            {
                // A false from the core ends the batch: clients are told, and any remaining
                // messages are dropped.
                if (m_OnNFZBlockedMessagesEndSendingEventHandler != null)
                    m_OnNFZBlockedMessagesEndSendingEventHandler(false);
                nfzToSend = 0;
                nfz = null;
            }
        }

        [ComVisible(false)]
        internal void sendNFZFontCharBlockedMessages(string pathNFZFile, Int32 maxByteToSend, ref Nit.Pelsario.Comm.Core.Core coreObj)
        {
            // The state is reset first so a null core or a failed conversion leaves the helper
            // idle.
            nfzToSend = -1;
            
            if (coreObj == null)
                return;
            
            // The old core is unhooked so two cores cannot both drive the same batch.
            if (core != null)
            {
                core.OnBlockedMessagesEndSending -= new Core.OnBlockedMessagesEndSendingEventHandler(core_OnBlockedMessagesEndSending);
                core = null;
            }

            core = coreObj;

            // Subscribing before the first send ensures its completion event is not missed.
            core.OnBlockedMessagesEndSending += new Core.OnBlockedMessagesEndSendingEventHandler(core_OnBlockedMessagesEndSending);

            try
            {
                nfz = GetExecuteFontCharMessagesFromNFZ(pathNFZFile);
                if (nfz == null)
                    return;
                // The counter starts at the total and drops by one as nfz[0] goes out; with
                // maxByteToSend of 0 or less nothing is sent.
                nfzToSend = nfz.Length;
                if ((nfz != null) && (nfz.Length > 0))
                {
                    if (maxByteToSend > 0)
                    {
                        maxBlockSize = maxByteToSend;
                        nfzToSend--;
                        core.SendBlockedMessage(nfz[0], maxByteToSend);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        [ComVisible(false)]
        internal MemoryStream getStreamFromFile(string filePath)
        {
            Stream fileStream = null;
            if (String.IsNullOrEmpty(filePath))
                return null;
            try
            {
                MemoryStream streamGeneral = new MemoryStream();
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // The buffer holds the whole file, and the loop below keeps reading because Read
                // may return fewer bytes than asked; it stops when Read returns 0.
                byte[] buffer = new byte[fileStream.Length];
                if (fileStream != null)
                {
                    fileStream.Position = 0;
                    Int32 r = 0;
                    Int32 t = 0; 
                    Int32 c = (Int32)fileStream.Length;
                    while ((r = fileStream.Read(buffer, t, c - t)) > 0)
                    {
                        t = t + r;
                    }
                    streamGeneral.Write(buffer, 0, c);
                    fileStream.Flush();
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;
                    streamGeneral.Position = 0;
                }
                return streamGeneral;
            }
            catch (Exception)
            {
                throw;
            }
            finally 
            {
                // Only reached with an open file if an exception occurred, since the success path
                // already set fileStream to null.
                if (fileStream != null)
                {
                    fileStream.Flush();
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;
                }
            }
        }

        [ComVisible(false)]
        internal bool isHexString(string s)
        {
            // Null and odd lengths are rejected; an empty string passes.
            if (s == null) return false;
            if (s.Length % 2 != 0) return false;
            for (int i = 0; i < s.Length; i++)
                if ("0123456789abcdefABCDEF".IndexOf(s[i]) < 0)
                    return false;

            return true;
        }

        [ComVisible(false)]
        internal byte[] stringToBytes(string s)
        {
            if (!isHexString(s))
                throw new ArgumentException("Invalid hex characters", "s");
            byte[] result = new byte[s.Length / 2];
            // Lowercasing lets the lookup below use only lowercase digits.
            string input = s.ToLower(System.Globalization.CultureInfo.CurrentCulture);
            for (int i = 0; i < s.Length; i += 2)
            {
                // Each pair forms one byte as high nibble then low nibble, e.g. "4F" gives 4 << 4
                // | 15 = 0x4F.
                result[i / 2] = (byte)"0123456789abcdef".IndexOf(input[i + 0]);
                result[i / 2] <<= 4;
                result[i / 2] |= (byte)"0123456789abcdef".IndexOf(input[i + 1]);
            }
            return result;
        }
    }
}
