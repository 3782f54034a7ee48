/*
 * Callback that receives a file, its position index and its new size, and returns an int.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
	internal interface IFileSizeListener {
		int updateSize(int index, IFile file, long newSize);
	}
}
