/*
 * Maps rows of the InfoType table to category objects and back, using OleDb readers for queries
 * and DbHelper field lists for writes. Reads go through GetList or Get: each calls
 * Utils.OpenConnection, builds a SELECT, turns each row into an object with PackEntity and closes
 * DbHelper.ServerConnection. Writes pass the column list from PackFields to DbHelper, stamping the
 * current time and User.CurrentUser.ID. Delete can run CanDelete before issuing the DELETE, while
 * Search and ToString serve in-memory filtering and display.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Code;
using System.Data.OleDb;
using ValdaLor.Classes;
using DataAccess;

namespace EasyPassword
{
    public class InfoType : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public bool Status { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public User UserInfo { get; set; }

        public InfoType()
        {
        }

        public InfoType(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// 返回分类名称
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public bool Search(string text)
        {
            // Both sides are lowercased so the match ignores case, and the ID counts as text: ID
            // 105 matches "05". A null text or a null Name throws here.
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text) ||
                Name.ToLower().Contains(text);
        }

        #region 数据操作

        //排序的子项
        public static SortItem[] SortItems = new SortItem[]
        {
            new SortItem("序号", "ID", false),
            new SortItem("分类名称", "Name", true),
            new SortItem("备注说明", "Description", true)
        };

        /// <summary>
        /// 获得分类列表
        /// </summary>
        public static List<InfoType> GetList()
        {
            return GetList("ID", true);
        }

        /// <summary>
        /// 获得分类列表
        /// </summary>
        /// <param name="sort">字段名称 如ID、Name</param>
        /// <param name="asc">true升序 false降序</param>
        public static List<InfoType> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }

        public static List<InfoType> GetList(int? infoTypeID)
        {
            return GetList("ID", true, infoTypeID);
        }

        /// <summary>
        /// The sort name goes straight into ORDER BY, so it must be a column name such as those in
        /// SortItems. For example, GetList("Name", false, 3) runs "select * from InfoType where
        /// ID=3 order by Name desc".
        /// </summary>
        public static List<InfoType> GetList(string sort, bool asc, int? infoTypeID)
        {
            List<InfoType> list = new List<InfoType>();
            Utils.OpenConnection();
            string select = "select * from InfoType";
            // A null infoTypeID leaves out the WHERE clause, so every row is returned.
            if (infoTypeID != null)
            {
                select += " where ID=" + infoTypeID;
            }
            OleDbDataReader reader = new OleDbCommand(
                select + " order by " + sort + (asc ? "" : " desc"),
                DbHelper.ServerConnection).ExecuteReader();
            while (reader.Read())
            {
                list.Add(PackEntity(reader));
            }
            DbHelper.ServerConnection.Close();
            return list;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="id">记录ID</param>
        public static InfoType Get(int id)
        {
            InfoType item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(
                "select * from InfoType where ID=" + id,
                DbHelper.ServerConnection).ExecuteReader();
            // Only the first row is read, and if no row has the ID the method returns null.
            if (reader.Read())
            {
                item = PackEntity(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="item">记录内容</param>
        /// <returns>返回插入记录的ID</returns>
        public static int Insert(InfoType item)
        {
            // Uses the RegTime column list because edit is false; per its doc comment this returns
            // the new record's ID, while InsertPartial discards it.
            return DbHelper.NextIdForField(PackFields(item, false), "InfoType");
        }

        /// <summary>
        /// 插入记录，无返回ID
        /// </summary>
        /// <param name="item">记录内容</param>
        public static void InsertPartial(InfoType item)
        {
            DbHelper.InsertRecord(PackFields(item, false), "InfoType");
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="item">记录内</param>
        public static int Update(InfoType item)
        {
            return DbHelper.UpdateRecordFields(PackFields(item, true), "InfoType");
        }

        /// <summary>
        /// 修改记录，无返回值
        /// </summary>
        /// <param name="item">记录内容</param>
        public static void UpdatePartial(InfoType item)
        {
            DbHelper.UpdateRecordFieldsNoClose(PackFields(item, true), "InfoType");
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id">记录ID</param>
        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// The connection is opened before CanDelete so the check and the DELETE both run between
        /// the same open and close.
        /// </summary>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates state = DeleteStates.OK;
            if (check) state = CanDelete(id);
            if (state == DeleteStates.OK)
            {
                DbHelper.ExecuteCommand("delete from InfoType where ID=" + id);
            }
            // Closed whatever the state, including when the check refused the delete.
            DbHelper.ServerConnection.Close();
            return state;
        }

        /// <summary>
        /// 检查重复
        /// </summary>
        /// <param name="id">如果id大于0则为修改,等于0则为添加</param>
        /// <param name="name">名称</param>
        /// <returns>如果返回true则重复</returns>
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed first, so " Work " is checked as "Work"; a null name throws. Per
            // the doc comment, an id of 0 means a new record and a larger id an edited one.
            return DbHelper.ExistsRecord("InfoType", "Name", name.Trim(), "ID", id);
        }

        /// <summary>
        /// 封装实体
        /// </summary>
        private static InfoType PackEntity(OleDbDataReader reader)
        {
            // Description maps to Desc, and UserInfo gets only the stored UserID with an empty
            // name.
            return new InfoType((int)reader["ID"], reader["Name"].ToString())
            {
                Desc = reader["Description"].ToString(),
                RegTime = (DateTime)reader["RegTime"],
                EditTime = (DateTime)reader["EditTime"],
                UserInfo = new User((int)reader["UserID"], "")
            };
        }

        /// <summary>
        /// 封装字段
        /// </summary>
        private static List<DBQueryField> PackFields(InfoType item, bool edit)
        {
            // When edit is true the time goes to EditTime, and otherwise to RegTime, so an insert
            // never writes EditTime and an update leaves RegTime alone. The UserID column always
            // records the current user, not item.UserInfo.
            return new List<DBQueryField>
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name, DBDataType.String),
                new DBQueryField("Description", item.Desc, DBDataType.String),
                new DBQueryField(edit ? "EditTime": "RegTime",
                    DateTime.Now, DBDataType.DateTime),
                new DBQueryField("UserID", User.CurrentUser.ID,
                    DBDataType.Integer)
            };
        }

        public static DeleteStates CanDelete(int id)
        {
            // Returns OK for every id, so Delete with check set to true removes the row just as it
            // does without the check.
            return DeleteStates.OK;
        }

        #endregion
    }
}
