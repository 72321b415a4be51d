namespace AlleNo.Extensions {

internal struct VmDebugLabel {

	public readonly string Name;
	public readonly VmDebugEntry Entry;

	public VmDebugLabel(string name, VmDebugEntry entry) {
		this.Name = name;
		this.Entry = entry;
	}

	public override string ToString() {
		// Joins name and entry with a NUL separator; with no entry only the name remains, since
		// concatenating null adds nothing.
		return this.Name + (this.Entry != null ? ("\0" + this.Entry) : null);
	}

}}
