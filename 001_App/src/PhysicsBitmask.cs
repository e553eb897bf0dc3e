/*
 * Holds a message string for events, and a mutable one-byte bit set tagged with a long position
 * that reads and writes single bits and formats all eight, highest first, with labels from
 * StringTable.
 */
namespace App{
	public sealed class MessageEventArgs:System.EventArgs {
		
		private readonly string message;
		public MessageEventArgs(string message) {
			this.message=message;
		}
		
		public string Message {
			get {return message;}
		}
		
	}
	public sealed class PackedBits {
		
		private byte bits;
		private long position;
		
		
		public PackedBits(byte bits,long position) {
			this.bits=bits;
			Position=position;
		}
		
		public byte Bits {
			get {return bits;}
			set {
				bits=value;
			}
		}
		
		public long Position {
			get {return position;}
			set {position=value;}
		}
		
		public override string ToString() {
			string text;
			// The labels go in from bit 7 down to bit 0, so the highest bit fills the first
			// placeholder.
			text=string.Format(App.StringTable.ReadStringAt(24585),GetBitLabel(7),GetBitLabel(6),GetBitLabel(5),GetBitLabel(4),GetBitLabel(3),GetBitLabel(2),GetBitLabel(1),GetBitLabel(0));
			return text;
		}
		
		public string GetBitLabel(int index) {
			if (this[index]) return StringTable.ReadStringAt(1931);
			else return StringTable.ReadStringAt(11524);
		}
		
		public bool this[int index] {
			// For bits 0b00000101, index 2 masks with 4 and gives true, and index 1 gives false.
			get {return (bits & (1<<index))!=0;}
			set {
				// Setting ORs the mask in and clearing ANDs with its complement, so the other bits
				// stay unchanged.
				if (value) bits|=(byte)(1<<index);
				else bits&=(byte)~(1<<index);
			}
		}
		
		/// <summary>
		/// Only an eight-entry BitArray is accepted, and CopyTo packs entry 0 into the lowest bit
		/// of the single byte.
		/// </summary>
		private byte ToByte(System.Collections.BitArray bitArray) {
			if (bitArray.Count!=8) {
				throw new System.ArgumentException(StringTable.ReadStringAt(24634));
			}
			byte[] buffer=new byte[1];
			bitArray.CopyTo(buffer,0);
			return buffer[0];
		}
	}
}
