using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Classes;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using DataAccess;

namespace EasyPassword
{
    /// <summary>
    /// 栏目
    /// </summary>
    public class Panel : IEntity
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int _id;

        /// <summary>
        /// 名称
        /// </summary>
        private string _name;

        /// <summary>
        /// 所属分组
        /// </summary>
        private Group _groupInfo;

        /// <summary>
        /// 标记
        /// </summary>
        private string _tag;

        /// <summary>
        /// 描述
        /// </summary>
        private string _desc;

        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// 所属分组
        /// </summary>
        public Group GroupInfo
        {
            set { _groupInfo = value; }
            get { return _groupInfo; }
        }

        /// <summary>
        /// 标记
        /// </summary>
        public string Tag
        {
            set { _tag = value; }
            get { return _tag; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Desc
        {
            set { _desc = value; }
            get { return _desc; }
        }

        /// <summary>
        /// 构像函数
        /// </summary>
        public Panel() { }

        /// <summary>
        /// 构像函数
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="name">名称</param>
        public Panel(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        #region 重写 ToString 方法

        /// <summary>
        /// 重写 ToString 方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The display text in lists is the name, so a null name shows as blank.
            return this.Name;
        }

        #endregion

        #region 获取栏目数据

        /// <summary>
        /// 获取栏目数据
        /// </summary>
        /// <returns></returns>
        public static List<Panel> GetList()
        {
            // Sorts descending by the column this name gives; if the name fails IsSafeSortName the
            // list sorts by ID descending instead.
            return GetList("chushuanghedaya_1", false);
        }

        /// <summary>
        /// 获取栏目数据
        /// </summary>
        /// <param name="sort">排序属性名称</param>
        /// <param name="asc">升序</param>
        /// <returns></returns>
        public static List<Panel> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }

        /// <summary>
        /// 获取栏目数据
        /// </summary>
        /// <param name="groupID">分组编号</param>
        /// <returns></returns>
        public static List<Panel> GetList(int? groupID)
        {
            // A null groupID drops the where clause and returns categories of every group.
            return GetList("chushuanghedaya_1", false, groupID);
        }

        /// <summary>
        /// 获取栏目数据
        /// </summary>
        /// <param name="sort">排序属性名称</param>
        /// <param name="asc">升序</param>
        /// <param name="groupID">分组编号</param>
        /// <returns></returns>
        public static List<Panel> GetList(string sort, bool asc, int? groupID)
        {
            List<Panel> list = new List<Panel>();
            Utils.OpenConnection();

            // Only the sort name is spliced in after IsSafeSortName passes; anything else,
            // including null, sorts by ID. The groupID and id values are ints, so their text holds
            // only digits and a sign.
            OleDbDataReader reader = new OleDbCommand("select * from tb_Panel" +
                (groupID.HasValue ? (" where GroupID=" + groupID.ToString())
                : "") +
                " order by " +
                (IsSafeSortName(sort) ? sort : "ID") +
                (asc ? "" : " desc")
                , DbHelper.ServerConnection).ExecuteReader();

            // An empty result returns an empty list, never null.
            while (reader.Read())
            {
                list.Add(Convert(reader));
            }

            // The list is built fully before the reader and the connection close, so callers never
            // see a half-read result.
            reader.Close();
            DbHelper.ServerConnection.Close();

            return list;
        }

        /// <summary>
        /// 检查排序属性名称是否只含字母、数字和下划线
        /// </summary>
        /// <param name="sort">排序属性名称</param>
        /// <returns></returns>
        private static bool IsSafeSortName(string sort)
        {
            // Null or empty is rejected, so the caller falls back to ordering by ID rather than
            // leaving "order by" with nothing after it.
            if (string.IsNullOrEmpty(sort))
            {
                return false;
            }
            foreach (char ch in sort)
            {
                // Letters, digits and underscore only; a space, quote, comma or bracket fails the
                // check, so one value cannot add a second column or a clause.
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取栏目
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public static Panel Get(int id)
        {
            Panel panel = null;
            Utils.OpenConnection();
            try
            {
                OleDbDataReader reader = new OleDbCommand("select * from tb_Panel where ID=" + id.ToString(), DbHelper.ServerConnection).ExecuteReader();
                // Only the first row is read; if no row has this ID the method returns null.
                if (reader.Read())
                {
                    panel = Convert(reader);
                }
                reader.Close();
            }
            finally
            {
                DbHelper.ServerConnection.Close();
            }

            return panel;
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private static Panel Convert(OleDbDataReader dr)
        {
            // Each row must carry GroupID, GroupName, TypeID and TypeName besides the category
            // columns; the int casts throw if those ID fields are null.
            return new Panel((int)dr["ID"], dr["Name"].ToString())
            {
                GroupInfo = new Group((int)dr["GroupID"], dr["GroupName"].ToString()) { TypeInfo = new InfoType((int)dr["TypeID"], dr["TypeName"].ToString()) },
                Tag = dr["Tag"].ToString(),
                Desc = dr["Desc"].ToString()
            };
        }

        #endregion

        #region 属性排序项目

        /// <summary>
        /// 属性排序项目
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
            new SortItem("ID","编号",false),
            new SortItem("Name","名称",true),
            new SortItem("GroupName","分组",true),
            new SortItem("TypeName","类型",false)
        };

        #endregion
    }
}
