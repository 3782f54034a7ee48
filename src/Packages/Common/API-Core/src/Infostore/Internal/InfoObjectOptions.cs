/*
 * A flags enum that matches IPersistInfoObjectFields.Flags value for value under other names. For
 * example, All and EVERYTHING are both bit 16, and UpdateFileOps and DOFILEOPS are both bit 28.
 */
using System;

namespace BusinessObjects.Enterprise.Infostore.Internal {
	[Flags]
	internal enum InfoObjectOptions {
		All = (1 << 16),
		Deleted = (1 << 17),
		Active = (1 << 18),
		UpdateObject = (1 << 19),
		Create = (1 << 20),
		Delete = (1 << 20) << 1,
		InstanceOp = (1 << 20) << 2,
		UpdateJobInfo = (1 << 20) << 3,
		Schedule = (1 << 20) << 4,
		UpdateOrCreate = (1 << 20) << 5,
		SendTo = (1 << 20) << 6,
		UseParentCUID = (1 << 20) << 7,
		UpdateFileOps = (1 << 20) << 8
	}
}
