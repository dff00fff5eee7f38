/*
 * SubTitleLanguageLink wraps one row linking a collection item to a subtitle language. The
 * one-argument constructor opens an existing link, while the two-argument constructor first
 * inserts a link through New and then opens it. Open refuses an ID of -1, loads the language code
 * list and then the row; Save writes the row back, and Remove deletes it by ID.
 * SubTitleLanguageLinkList loads all links of one item sorted by Language, removes single links by
 * ID and joins their language names into one string.
 */
namespace LE{using System;public class SubTitleLanguageLink:DataObject{ public const string
 QUERY_REMOVELANGUAGE    ="Would you like to remove this language?";private int IDOfCollectionItemSubTitleLanguage;private
 CodeList listOfSubTitleLanguages;public int ID{get{return IDOfCollectionItemSubTitleLanguage;}}public CodeList ListOfSubTitleLanguages
{get{return listOfSubTitleLanguages;}}public SubTitleLanguageLink(int ID){NewlyCreated=false;IDOfCollectionItemSubTitleLanguage
=ID;Open();}public SubTitleLanguageLink(int collectionItemID,int subTitleLanguageID){NewlyCreated=true;IDOfCollectionItemSubTitleLanguage
=New(collectionItemID,subTitleLanguageID);Open();}public override bool Open(){if(IDOfCollectionItemSubTitleLanguage==
-1){throw Log.InvalidOperationException(this.GetType(),System.Reflection.MethodInfo.GetCurrentMethod(),"IDOfCollectionItemSubTitleLanguage");
}Media displayMedia=new Media("MOVIE");listOfSubTitleLanguages=new CodeList(Code.CodeTypes.Language,displayMedia);
// The language list is always built for the "MOVIE" media and is opened before the link row.
listOfSubTitleLanguages.Open();AddParameter("@ID",IDOfCollectionItemSubTitleLanguage);Open("SubTitleLanguageLink_GetByID");
// Validation performs no checks: it clears errorList, records success in isValidated and returns
// true.
return true;}public override bool Validate(ref StringList errorList){errorList.Clear();bool valid=true;isValidated=valid;
return valid;} public override bool Save(ref StringList errorList){if(!Validate(ref 
    errorList))return false;DataObject data=new DataObject();try{data.AddParameter("@ID",IDOfCollectionItemSubTitleLanguage);
// Both values are read from the row loaded by Open, so edits must be made to that row before Save.
data.AddParameter("@CollectionItemID",GetField("CollectionItemID"));data.AddParameter("@SubTitleLanguageID",GetField("SubTitleLanguageID"));
// The new ID comes back through the output parameter; on failure New returns -1, which makes the
// constructor's following Open throw.
return data.Execute("SubTitleLanguageLink_UpdateByID");}finally{data.Dispose();}}public int New(int collectionItemID,int
 subTitleLanguageID){DataObject data=new DataObject();try{data.AddParameter("@SubTitleLanguageID",subTitleLanguageID
);data.AddParameter("@CollectionItemID",collectionItemID);data.AddParameter("@ID",-1,System.Data.ParameterDirection.Output
);Int32 newID=-1;if(data.Open("SubTitleLanguageLink_Add",ref newID))return newID;return -1;}finally{data.Dispose();
}}public override bool Remove(){using(DataObject data=new DataObject()){data.AddParameter("@ID",IDOfCollectionItemSubTitleLanguage
);return data.Execute("SubTitleLanguageLink_RemoveByID");}}}public class SubTitleLanguageLinkList:DataObject{private
 int IDOfCollectionItem;private Media mediaTypeOfParentItem;public int CollectionItemID{get{return IDOfCollectionItem;
}set
{IDOfCollectionItem=value;}}public Media MediaTypeOfParentItem{get{return mediaTypeOfParentItem;}set{mediaTypeOfParentItem=value;
}}public SubTitleLanguageLinkList(int collectionItemID){IDOfCollectionItem=collectionItemID;Open();}public override
 bool Open(){AddParameter("@CollectionItemID",IDOfCollectionItem);Open("SubTitleLanguageLink_ListByCollectionItemID"
,"Language");return true; }public override bool Refresh(){ClearParameters();AddParameter("@CollectionItemID",IDOfCollectionItem);
base.Refresh();return true;}public bool Remove(int ID){using(SubTitleLanguageLink languageLink=new SubTitleLanguageLink
(ID)){return languageLink.Remove();}}public override string ToString(){string retVal=string.Empty;for(int i=0;i < Count;
i++){if(i >0)retVal +=Setting.Global.ItemSeparator;retVal +=GetFieldAsString(i,"Language");}return retVal;}}}
