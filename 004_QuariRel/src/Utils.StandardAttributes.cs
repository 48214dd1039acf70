/*
 * Fetches standard attribute definitions from the NORVIBEX catalogue service and adds any that are
 * missing to the store database. ProcessStandardAttribute serialises the requested type into a
 * JSON body, waits for PostToPath to finish, and reads the reply in one of two shapes, chosen by
 * that type. "AttributeType" adds attribute types and their option values. "AttributeSet" adds
 * sets, their groups and the group-to-type links, then runs a variation reset for the set. Every
 * insert is guarded by a NOT EXISTS check, so calling it again adds only what is new, and display
 * orders grow as the current maximum plus one.
 */
using CustomControls;
using Newtonsoft.Json;
using QuariRel.Shared.RestHelperEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace QuariRel
{
    internal static partial class Utils
    {
        // api for NORVIBEX
        [Serializable]
        public class GetJsonData
        {
            /// <summary>
            /// Request payload shape for the NORVIBEX service, carrying the last release id and
            /// request date seen, a type, a file id and a license key.
            /// </summary>
            public string previous_release_id { get; set; }
            public string previous_request_date { get; set; }
            public string type { get; set; }
            public string file_id { get; set; }
            public string license_key { get; set; }
            /// <summary>
            /// Defaults to false, so a payload built without setting it serialises with
            /// internal_request false.
            /// </summary>
            public bool internal_request { get; set; } = false;

        }
        [Serializable]
        public class FileResponse : CommonResponse
        {
            /// <summary>
            /// Reply shape for a file request: a flag, a url, generation and expiry times with an
            /// expiry format, and a base url for images, on top of the fields inherited from
            /// CommonResponse.
            /// </summary>
            public bool flag { get; set; }
            public string url { get; set; }
            public string generate_time { get; set; }
            public string expire_time { get; set; }
            public string expire_format { get; set; }
            public string img_base_url { get; set; }
        }

        [Serializable]
        public class ItemListResponse : CommonResponse
        {
            /// <summary>
            /// Starts as an empty list, so a reply with no data member leaves an empty list after
            /// deserialisation rather than null.
            /// </summary>
            public List<ItemList> data { get; set; } = new List<ItemList>();
        }

        [Serializable]
        public class ItemList
        {
            /// <summary>
            /// One file entry in an item list reply, holding its id, name, release and type
            /// details, extension and creation time as plain strings.
            /// </summary>
            public string _id { get; set; }
            public string file_name { get; set; }
            public string release_id { get; set; }
            public string type_id { get; set; }
            public string type { get; set; }
            public string requestFiletype { get; set; }
            public string file_extension { get; set; }
            public string release_type { get; set; }
            public string created_at { get; set; }
        }

        /// <summary>
        /// Runs synchronously: the caller is blocked until the web request and all database writes
        /// for the given type have finished. Only "AttributeType" and "AttributeSet" lead to
        /// writes; any other value sends the request and then does nothing with the reply.
        /// </summary>
        public static void ProcessStandardAttribute(string type)
        {
            var jsonValue = new Attributes();
            jsonValue.type = type;
            // The only field set on the request object is type, so the service is told which kind
            // of standard data to return.
            string json = JsonConvert.SerializeObject(jsonValue);
            HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
            // PostToPath is awaited inside Task.Run and the task is then waited on, so the async
            // call runs on a pool thread while this thread blocks; a failure inside the request
            // surfaces from Wait as an AggregateException.
            var _task = Task.Run(async () =>
                                     await PostToPath("api/get-standard-attribute", "NORVIBEX", httpContent));

            _task.Wait();
            // A null result means nothing is written to the database.
            if (_task != null && _task.Result != null)
            {
                if (type == "AttributeType")
                {
                    // The reply's string form is read as a list of attribute types, each carrying
                    // its own list of options.
                    var attributeTypeRes = JsonConvert.DeserializeObject<AttributesTypeResult>(_task.Result.ToString());

                    // An empty data list skips all database work for this reply.
                    if (attributeTypeRes.data.Count > 0)
                    {
                        foreach (var attributeTypeDetails in attributeTypeRes.data)
                        {
                            // A fresh SQLCtrl is made for each attribute type and reused for all
                            // of that type's option inserts until it is closed after them.
                            var _sqlCtrl = new SQLCtrl(false, false, 9999);
                            _sqlCtrl.AddParam(attributeTypeDetails.AttributeType, "@AttributeTypes", SqlDbType.NVarChar);
                            // The type is inserted only if no Skus type of that name exists and
                            // either this server's name is listed in DBServers or Permissions has
                            // no rows; otherwise nothing is written. New types get the fixed
                            // column values written in the VALUES list, including ForVariation 1
                            // and UploadToWeb 1.
                            _sqlCtrl.ReaderQuery(@"IF NOT EXISTS (SELECT * FROM AttributeTypes WITH (NOLOCK) WHERE [Table] = 'Skus' 
                                                    AND [Name] = @AttributeTypes)
		                                    AND (EXISTS ( SELECT * FROM DBServers WITH (NOLOCK) WHERE DBServerName = @@servername)
			                                    OR NOT EXISTS ( SELECT * FROM Permissions WITH (NOLOCK) )
			                                    )
	                                    BEGIN
		                                    INSERT AttributeTypes (
			                                    [Table],[Name],[AttributeFormatID],ForVariation,UploadToWeb,WebVisible,WebGlobalAttribute,UploadAsMeta
			                                    )
		                                    VALUES (
			                                    'Skus',@AttributeTypes,8,1,1,0,1,0
			                                    )
	                                    END");

                            // Insert option of attribute types
                            if (attributeTypeDetails.AttributeOption.Count > 0)
                            {
                                foreach (var attributeOption in attributeTypeDetails.AttributeOption)
                                {
                                    // The same SQLCtrl is reused, so parameters from the previous
                                    // query are cleared before the three for this option are added
                                    // under names the next query expects.
                                    _sqlCtrl.Parameters.Clear();
                                    _sqlCtrl.AddParam(attributeTypeDetails.AttributeType, "@AttributeTypes", SqlDbType.NVarChar);
                                    _sqlCtrl.AddParam(attributeOption.Option, "@OptionValue", SqlDbType.NVarChar);
                                    _sqlCtrl.AddParam(attributeOption.Alias, "@OptionAlias", SqlDbType.NVarChar);
                                    // The type id is looked up by name; if no row matches, the
                                    // variable keeps its initial 0 and the option is skipped. An
                                    // option counts as present only when type, value and alias all
                                    // match, so the same value with a new alias adds a row.
                                    // DisplayOrder is that type's highest order plus one: orders
                                    // 1, 2 and 5 give 6, and a type with no options gives 0 + 1 =
                                    // 1.
                                    _sqlCtrl.ReaderQuery(@"DECLARE @AttributeTypeID int = 0;
	                                                    SELECT @AttributeTypeID = ISNULL(AttributeTypeID,0) FROM AttributeTypes WITH (NOLOCK)
	                                                    WHERE [Table] = 'Skus' AND [Name] = @AttributeTypes;

	                                                    IF @AttributeTypeID <> 0 AND NOT EXISTS (SELECT * FROM [dbo].[AttributeOptionValues] WITH (NOLOCK)
			                                                    WHERE [AttributeTypeID] = @AttributeTypeID AND [OptionValue] = @OptionValue AND [OptionAlias] = @OptionAlias )
	                                                    BEGIN
		                                                    INSERT INTO [dbo].[AttributeOptionValues]
			                                                       ([AttributeTypeID],[OptionValue],[OptionAlias],[DisplayOrder])
		                                                     VALUES
			                                                       (@AttributeTypeID, @OptionValue, @OptionAlias, isnull((SELECT MAX(isnull(DisplayOrder,0)) FROM [AttributeOptionValues] WITH (NOLOCK) WHERE [AttributeTypeID] = @AttributeTypeID),0) + 1)
	                                                    END");
                                }
                            }
                            // Closed only after every option of this type has been handled, since
                            // the options share this SQLCtrl.
                            _sqlCtrl.Close();
                        }
                    }
                }
                else if (type == "AttributeSet")
                {
                    // Read as a list of attribute sets, each holding groups, and each group
                    // holding the names of the attribute types that belong in it.
                    var attributeSetRes = JsonConvert.DeserializeObject<AttributesSetResult>(_task.Result.ToString());
                    if (attributeSetRes.data.Count > 0)
                    {
                        foreach (var attributeSet in attributeSetRes.data)
                        {
                            //Insert AttributeSet
                            var _sqlCtrl = new SQLCtrl(false, false, 9999);
                            _sqlCtrl.AddParam(attributeSet.AttributeSet, "@AttributeSet", SqlDbType.NVarChar);
                            // A new set's DisplayOrder is the highest order among all Skus sets
                            // plus one, so sets from one reply are numbered in the order they
                            // arrive.
                            _sqlCtrl.ReaderQuery(@" IF NOT EXISTS (SELECT * FROM [dbo].[AttributeSets] WITH (NOLOCK) WHERE [Table] = 'Skus' 
                                                    AND [AttributeSetName] = @AttributeSet)
	                                                BEGIN
	                                                INSERT INTO [dbo].[AttributeSets]
                                                           ([Table],[AttributeSetName],[DisplayOrder])
                                                     VALUES
                                                           ('Skus', @AttributeSet
                                                           ,isnull((SELECT MAX(isnull(DisplayOrder,0)) FROM [AttributeSets] WITH (NOLOCK) WHERE [Table] = 'Skus'),0) + 1
                                                           )
	                                                END");

                            //Insert Attribute Groups
                            if (attributeSet.Group.Count > 0)
                            {
                                // Each group is inserted, then its attribute types are linked,
                                // then the set's variations are reset before the next group is
                                // handled.
                                foreach (var attributeGroup in attributeSet.Group)
                                {
                                    _sqlCtrl.Parameters.Clear();
                                    _sqlCtrl.AddParam(attributeSet.AttributeSet, "@AttributeSet", SqlDbType.NVarChar);
                                    _sqlCtrl.AddParam(attributeGroup.GroupName, "@GroupName", SqlDbType.NVarChar);
                                    // The set id is looked up by name, which depends on the set
                                    // insert above having run on this connection. Group names are
                                    // unique only within a set, and a new group's DisplayOrder is
                                    // the highest in that set plus one.
                                    _sqlCtrl.ReaderQuery(@"DECLARE @AttributeSetID int = 0;
                                                        SELECT @AttributeSetID = ISNULL([AttributeSetID],0)
	                                                        FROM
		                                                        [dbo].[AttributeSets] WITH (NOLOCK) 
	                                                        WHERE [Table] = 'Skus'
				                                                        AND [AttributeSetName] = @AttributeSet;
                                                        IF NOT EXISTS (
		                                                        SELECT *
			                                                        FROM [dbo].[AttributeGroups] WITH (NOLOCK)
			                                                        WHERE [AttributeSetID] = @AttributeSetID
				                                                        AND [AttributeGroupName] = @GroupName
			                                                        )
	                                                        BEGIN
	                                                        INSERT INTO [dbo].[AttributeGroups]
                                                                   ([AttributeSetID]
                                                                   ,[AttributeGroupName]
                                                                   ,[DisplayOrder])
                                                             VALUES
                                                                   (@AttributeSetID
			                                                        ,@GroupName
                                                                   ,isnull((SELECT MAX(isnull(DisplayOrder,0)) FROM [AttributeGroups] WITH (NOLOCK) WHERE [AttributeSetID] = @AttributeSetID),0) + 1)
	                                                        END");

                                    //Insert Attributes in Groups
                                    if (attributeSet.Group.Count > 0)
                                    {
                                        // Each listed attribute type is linked to the current
                                        // group; the type is matched by name, so it has to exist
                                        // already, normally from an earlier "AttributeType" call.
                                        foreach (var attribute in attributeGroup.AttributeTypeName)
                                        {
                                            _sqlCtrl.Parameters.Clear();
                                            _sqlCtrl.AddParam(attributeSet.AttributeSet, "@AttributeSet", SqlDbType.NVarChar);
                                            _sqlCtrl.AddParam(attributeGroup.GroupName, "@GroupName", SqlDbType.NVarChar);
                                            _sqlCtrl.AddParam(attribute.AttributeType, "@AttributeType", SqlDbType.NVarChar);
                                            // All three ids are found by name in order set, group,
                                            // type, because the group lookup needs the set id. A
                                            // type already in the group is not added twice, and a
                                            // new link's DisplayOrder is the group's highest plus
                                            // one, for example 4 when the group already holds
                                            // orders 1 to 3.
                                            _sqlCtrl.ReaderQuery(@"DECLARE @AttributeGroupID int = 0;
                                                                DECLARE @AttributeSetID int = 0;
                                                                DECLARE @AttributeTypeID int = 0;
                                                                SELECT @AttributeSetID = ISNULL([AttributeSetID],0)
	                                                                FROM
		                                                                [dbo].[AttributeSets] WITH (NOLOCK) 
	                                                                WHERE [Table] = 'Skus'
				                                                                AND [AttributeSetName] = @AttributeSet;

                                                                SELECT @AttributeGroupID = ISNULL([AttributeGroupID],0)
	                                                                FROM
		                                                                [dbo].[AttributeGroups] WITH (NOLOCK) 
	                                                                WHERE [AttributeSetID] = @AttributeSetID
				                                                                AND [AttributeGroupName] = @GroupName;

	                                                             

                                                                SELECT @AttributeTypeID = ISNULL(AttributeTypeID,0)
	                                                                FROM AttributeTypes WITH (NOLOCK)
	                                                                WHERE [Table] = 'Skus'
		                                                                AND [Name] = @AttributeType;
    
	                                                                IF @AttributeTypeID <> 0 AND NOT EXISTS (
		                                                                SELECT *
			                                                                FROM [dbo].[AttributeGroupAttributes] WITH (NOLOCK)
			                                                                WHERE [AttributeGroupID] = @AttributeGroupID
				                                                                AND [AttributeTypeID] = @AttributeTypeID
			                                                                )
	                                                                BEGIN
	                                                                INSERT INTO [dbo].[AttributeGroupAttributes]
                                                                           ([AttributeGroupID]
                                                                           ,[AttributeTypeID]
                                                                           ,[DisplayOrder])
                                                                     VALUES
                                                                           (@AttributeGroupID
                                                                           ,@AttributeTypeID
                                                                           ,isnull((SELECT MAX(isnull(DisplayOrder,0)) FROM [AttributeGroupAttributes] WITH (NOLOCK) WHERE [AttributeGroupID] = @AttributeGroupID),0) + 1)
	                                                                END");
                                        }
                                    }

                                    // This step sits inside the group loop, so the stored
                                    // procedure runs once per group: a set with three groups is
                                    // reset three times, each time with the links added so far.
                                    _sqlCtrl.Parameters.Clear();
                                    _sqlCtrl.AddParam(attributeSet.AttributeSet, "@AttributeSet", SqlDbType.NVarChar);
                                    // The set id is resolved again by name because no id from the
                                    // earlier queries is kept on the C# side.
                                    _sqlCtrl.ReaderQuery(@"DECLARE @AttributeSetID int = 0;
	                                                          SELECT @AttributeSetID = ISNULL([AttributeSetID],0)
	                                                             FROM
		                                                             [dbo].[AttributeSets] WITH (NOLOCK) 
	                                                             WHERE [Table] = 'Skus'
				                                                             AND [AttributeSetName] = @AttributeSet;

	                                                          EXEC resetAttributeSetVariations @AttributeSetID;");
                                }
                            }

                            // Closed once per attribute set, after every group, link and reset for
                            // that set has run on this SQLCtrl.
                            _sqlCtrl.Close();
                        }
                    }
                }
            }
        }
    }
}
