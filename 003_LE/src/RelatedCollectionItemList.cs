/*
 * Lists the items related to one collection item through the CollectionItem_ListByRelation query,
 * restricted by three filter flags and the current membership role. It also keeps a small cache of
 * large thumbnails keyed by item ID. Open must run first, because it creates the cache and adds an
 * initially empty PictureFilename column that acts as shared state: empty means not yet looked up,
 * and "null" means the item has no picture. GetThumbnailOfCollectionItem returns a cached image or
 * starts a load, either in the background through DoAsyncFetch or inline through Fetch. Fetch
 * resolves the path with QueryForThumbnailPath and then caches the picture with
 * LoadThumbnailIntoCache, reading and writing row fields under lock(this).
 */
namespace LE{using System;public class RelatedCollectionItemList:AsyncDataObject{private int collectionItemID;private
 bool fetchPicturesInThreads=true;public PictureList cacheOfCollectionItemThumbnails;private bool isInitialized=false;
/// <summary>
/// Each filter defaults to true and is sent as its own query parameter, so a change takes effect
/// only on the next Open or Refresh.
/// </summary>
private bool filterByArtist=true;private bool filterByCategory=true;private bool filterByKeyword=true;public bool FetchPicturesInThreads
{get{return fetchPicturesInThreads;}set{fetchPicturesInThreads=value;}}public bool IsInitialized{get{return isInitialized;
}}public bool FilterByArtist{get{return filterByArtist;}set{filterByArtist=value;}}public bool FilterByCategory{get
{return filterByCategory;}set{filterByCategory=value;}}public bool FilterByKeyword{get{return filterByKeyword;}set
{filterByKeyword=value;}}public RelatedCollectionItemList(int ID){collectionItemID=ID;}protected override void Dispose
(bool isDisposing){if(disposed)return;disposed=true;if(isDisposing){if(cacheOfCollectionItemThumbnails != null)cacheOfCollectionItemThumbnails.Dispose();}
// Disposes any earlier cache and builds a new one, so reopening discards every cached thumbnail.
base.Dispose(isDisposing);}public override bool Open(){if(cacheOfCollectionItemThumbnails != null)cacheOfCollectionItemThumbnails.Dispose();cacheOfCollectionItemThumbnails
=new PictureList();cacheOfCollectionItemThumbnails.Initialize(-1,Picture.PictureTypes.CollectionItem,Picture.ThumbnailSizes.Large);
// Parameters are cleared first so a repeated Open does not send duplicates; a role without
// AllowViewAllCollections sends its own ID, any other role sends -1.
ClearParameters();AddParameter("@ID",collectionItemID);AddParameter("@ByArtist",filterByArtist);AddParameter("@ByCategory",
filterByCategory);AddParameter("@ByKeyword",filterByKeyword);if(!Security.MembershipRole.GetFieldAsBool("AllowViewAllCollections"))AddParameter("@MembershipRoleID",Security.MembershipRole.ID);
else AddParameter("@MembershipRoleID",-1);Open("CollectionItem_ListByRelation","Title");AddColumn("PictureFilename",typeof(string));
// The flag is set only after the query and the extra column exist, and nothing here resets it.
isInitialized=true;return true;}public override bool Refresh(){Parameters.Clear();AddParameter("@ID",collectionItemID);
// Rebuilds the same parameters as Open but keeps the cache and does not add the PictureFilename
// column again.
AddParameter("@ByArtist",filterByArtist);AddParameter("@ByCategory",filterByCategory);AddParameter("@ByKeyword",filterByKeyword);
if(!Security.MembershipRole.GetFieldAsBool("AllowViewAllCollections"))AddParameter("@MembershipRoleID",Security.MembershipRole.ID);
else AddParameter("@MembershipRoleID",-1);return base.Refresh();}public void FetchAllThumbnails(){if(Count >= 1){FetchPicturesInThreads
=false;for(int i=0;i < Count;i++){GetThumbnailOfCollectionItem(i);}}}public System.Drawing.Image GetThumbnailOfCollectionItem
(int rowIndex){if(rowIndex >= Count)return null;string path=GetFieldAsString(rowIndex,"PictureFilename");if(path == "null"
)return null;Int32 index=cacheOfCollectionItemThumbnails.GetIndexByParentID(GetFieldAsInt(rowIndex,"CollectionItemID")
);if(index!=-1)return cacheOfCollectionItemThumbnails[index].GetPicture();if(this.IsBusyFetching)return null;if(fetchPicturesInThreads)
DoAsyncFetch(rowIndex);else {fetchingForRowIndex=rowIndex;Fetch();}lock(this){if(cacheOfCollectionItemThumbnails.Count>Constants.VALUE_MAXCACHE)cacheOfCollectionItemThumbnails.Remove(cacheOfCollectionItemThumbnails[0]);}
// Fetch works only on the row stored in fetchingForRowIndex and resets it to -1 afterwards; the
// caller above returns null even after an inline fetch, so the image appears on its next call, and
// once the cache holds 21 pictures the oldest is removed, leaving 20.
return null;}public override void Fetch(){if(fetchingForRowIndex==-1)return;string path=string.Empty;path=QueryForThumbnailPath(fetchingForRowIndex);
// The picture is loaded before the index is cleared and FetchComplete is signalled, so completion
// is reported only after the cache is updated.
if(path=="null"||path==string.Empty){fetchingForRowIndex=-1;return;}LoadThumbnailIntoCache(fetchingForRowIndex,path);fetchingForRowIndex=-1;
FetchComplete();}private string QueryForThumbnailPath(int rowIndex){if(rowIndex>Count)return string.Empty;string path
=string.Empty;lock(this){path=GetFieldAsString(rowIndex,"PictureFilename");}if(path=="null")return string.Empty;if(path==
string.Empty){DataObject dobj=new DataObject();try{dobj.AddParameter("@ParentID",GetFieldAsInt(rowIndex,"CollectionItemID"
));dobj.AddParameter("@Type",Picture.PictureTypes.CollectionItem.ToString());dobj.Open("Picture_GetMainPictureByParentID"
);path=string.Empty;lock(this){if(dobj.Count>0){path=dobj.GetFieldAsString("NameOfFile");if(path!=string.Empty)SetFieldValue(rowIndex,"PictureFilename",
path);else SetFieldValue(rowIndex,"PictureFilename","null");}else SetFieldValue(rowIndex,"PictureFilename","null");
}return path;}finally{dobj.Dispose();}}else return path;}private void LoadThumbnailIntoCache(int rowIndex,string filename){Int32 collectionID=
-1;lock(this){collectionID=GetFieldAsInt(rowIndex,"CollectionItemID");if(cacheOfCollectionItemThumbnails.GetIndexByParentID
(collectionID)==-1){Picture pic=new Picture(filename);pic.SizeOfThumbnail=cacheOfCollectionItemThumbnails.SizeOfThumbs;
// The cache is checked again inside the lock so a picture added by another fetch is not added
// twice; a picture without a thumbnail marks the row "null", which makes later calls return null
// without a new query.
pic.ParentID=GetFieldAsInt(rowIndex,"CollectionItemID");pic.GetPicture();if(pic.ThumbnailOfPicture!=null){cacheOfCollectionItemThumbnails.Add
(pic);SetFieldValue(rowIndex,"PictureFilename",filename);}else SetFieldValue(rowIndex,"PictureFilename","null");}
}}}}
