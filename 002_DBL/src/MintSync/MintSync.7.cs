using System;
using System.Data;
using System.IO;
using System.Reflection;
using DBL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MintSync
{
    public partial class MintSync
    {
        /// <summary>
        /// Applies the purchase, sales, purchase-return and sales-return sections of a sync file
        /// (each header with its lines, bill row and account transactions) and returns the number
        /// of rows written. Imported rows keep the sender's RowId in transfer_rowid: the insert
        /// pass skips headers already imported, the update pass only touches them, and the delete
        /// pass matches on it.
        /// </summary>
        private int Import_TransactionInsert(string filePath)
        {
            string strJSON;
            using (StreamReader sr = new StreamReader(filePath))
            {
                strJSON = sr.ReadToEnd();
            }
            JObject json = (JObject)JsonConvert.DeserializeObject(strJSON);
            int retInt = 0;
            retInt += Import_TransactionSection(json, "purchasemasterinsert", "purchasemasterupdate", "purchasemaster", typeof(PurchaseMasterProperty), typeof(PurchaseMasterTransProperty), "Purchase_Id", "purchasebillmaster", typeof(PurchaseBillMasterProperty), "Purchase_RowId");
            retInt += Import_TransactionSection(json, "salesmasterinsert", "salesmasterupdate", "salesmaster", typeof(SalesMasterProperty), typeof(SalesMasterTransProperty), "Sales_Id", "salesbillmaster", typeof(SalesBillMasterProperty), "Sales_RowId");
            retInt += Import_TransactionSection(json, "purchasereturninsert", "purchasereturnupdate", "purchasereturnmst", typeof(PurchaseReturnMstProperty), typeof(PurchaseReturnMstTransProperty), "Sales_Id", "purchasereturnbillmaster", typeof(PurchaseReturnBillMasterProperty), "PurchaseReturn_RowId");
            retInt += Import_TransactionSection(json, "salesreturninsert", "salesreturnupdate", "salesreturnmst", typeof(SalesReturnMstProperty), typeof(SalesReturnMstTransProperty), "Purchase_Id", "salesreturnbillmaster", typeof(SalesReturnBillMasterProperty), "SalesReturn_RowId");
            return retInt;
        }

        /// <summary>
        /// One kind of transaction: its insert and update sections, whose arrays are named after
        /// the header table and whose entries hold the lines under headerKey + "trans", the bill
        /// row under billKey and the account rows under "accounttransaction".
        /// </summary>
        private int Import_TransactionSection(JObject json, string insertKey, string updateKey, string headerKey, Type headerType, Type transType, string transLink, string billKey, Type billType, string billLink)
        {
            int retInt = 0;
            string transKey = headerKey + "trans";
            string headerTable = Prop(Activator.CreateInstance(headerType), "Table_name").ToString();

            JArray inserts = json[insertKey] != null ? (JArray)json[insertKey][headerKey] : null;
            for (int i = 0; inserts != null && i < inserts.Count; i++)
            {
                try
                {
                    JToken h = inserts[i];
                    if (!Import_CompanyId_Exixts(h["Comp_Id"].ToString()) || !Import_YearId_Exixts(h["Year_Id"].ToString()))
                        continue;
                    if (Import_TransferRow(headerTable, h["RowId"]) != null)
                        continue;
                    // The account rows get a new local transaction number, which the header carries.
                    string tranId = GetMAX_ACCTransaction_Id();
                    int accRows = Import_TransAccountRows(h["accounttransaction"], tranId);
                    object head = FromJson(headerType, h);
                    Prop(head, "RowId", null);
                    Prop(head, "transfer_rowid", h["RowId"]);
                    Prop(head, "Account_Transaction_Id", accRows > 0 ? (object)tranId : null);
                    Prop(head, "UpdateTime", null);
                    Prop(head, "InsertTime", GetServerDatetimeForDBL());
                    retInt += accRows + ObjDbl.Insert(head, headerTable);
                    DataRow local = Import_TransferRow(headerTable, h["RowId"]);
                    retInt += Import_TransChildren(h, transKey, transType, transLink, billKey, billType, billLink, local["RowId"]);
                }
                catch { }
            }

            JArray updates = json[updateKey] != null ? (JArray)json[updateKey][headerKey] : null;
            for (int i = 0; updates != null && i < updates.Count; i++)
            {
                try
                {
                    JToken h = updates[i];
                    if (!Import_CompanyId_Exixts(h["Comp_Id"].ToString()) || !Import_YearId_Exixts(h["Year_Id"].ToString()))
                        continue;
                    // Only headers imported earlier are updated.
                    DataRow local = Import_TransferRow(headerTable, h["RowId"]);
                    if (local == null)
                        continue;
                    string tranId = local["Account_Transaction_Id"].ToString() != "" ? local["Account_Transaction_Id"].ToString() : GetMAX_ACCTransaction_Id();
                    int accRows = Import_TransAccountRows(h["accounttransaction"], tranId);
                    object head = FromJson(headerType, h);
                    Prop(head, "RowId", local["RowId"]);
                    Prop(head, "transfer_rowid", h["RowId"]);
                    Prop(head, "Account_Transaction_Id", accRows > 0 || local["Account_Transaction_Id"].ToString() != "" ? (object)tranId : null);
                    Prop(head, "InsertTime", null);
                    Prop(head, "UpdateTime", GetServerDatetimeForDBL());
                    retInt += accRows + ObjDbl.Update(head, headerTable);
                    retInt += Import_TransChildren(h, transKey, transType, transLink, billKey, billType, billLink, local["RowId"]);
                }
                catch { }
            }
            return retInt;
        }

        /// <summary>
        /// Inserts or updates (matched on transfer_rowid) a header's lines and bill row, linked to
        /// the local header row.
        /// </summary>
        private int Import_TransChildren(JToken h, string transKey, Type transType, string transLink, string billKey, Type billType, string billLink, object localHeaderId)
        {
            int retInt = 0;
            JArray lines = h[transKey] as JArray;
            for (int m = 0; lines != null && m < lines.Count; m++)
            {
                object line = FromJson(transType, lines[m]);
                Prop(line, transLink, localHeaderId);
                retInt += Import_TransferUpsert(line, lines[m]);
            }
            // One bill row comes as an object, several as an array.
            JArray bills = h[billKey] is JObject ? new JArray(h[billKey]) : h[billKey] as JArray;
            for (int m = 0; bills != null && m < bills.Count; m++)
            {
                object bill = FromJson(billType, bills[m]);
                Prop(bill, billLink, localHeaderId);
                retInt += Import_TransferUpsert(bill, bills[m]);
            }
            return retInt;
        }

        /// <summary>
        /// Inserts or updates the account transaction rows of one header under the local
        /// transaction number.
        /// </summary>
        private int Import_TransAccountRows(JToken rows, string tranId)
        {
            int retInt = 0;
            JArray arr = rows as JArray;
            for (int m = 0; arr != null && m < arr.Count; m++)
            {
                AccountTransactionProperty prop = (AccountTransactionProperty)FromJson(typeof(AccountTransactionProperty), arr[m]);
                prop.Transaction_Id = Convert.ToDouble(tranId);
                retInt += Import_TransferUpsert(prop, arr[m]);
            }
            return retInt;
        }

        /// <summary>
        /// Writes one row that came from the sender: updated when a local row already carries its
        /// RowId in transfer_rowid, inserted otherwise.
        /// </summary>
        private int Import_TransferUpsert(object prop, JToken row)
        {
            string table = Prop(prop, "Table_name").ToString();
            JToken senderId = row["RowId"] ?? row["RowID"];
            DataRow local = Import_TransferRow(table, senderId);
            Prop(prop, "transfer_rowid", senderId);
            if (local != null)
            {
                Prop(prop, "RowId", local["RowId"]);
                Prop(prop, "InsertTime", null);
                Prop(prop, "UpdateTime", GetServerDatetimeForDBL());
                return ObjDbl.Update(prop, table);
            }
            Prop(prop, "RowId", null);
            Prop(prop, "UpdateTime", null);
            Prop(prop, "InsertTime", GetServerDatetimeForDBL());
            return ObjDbl.Insert(prop, table);
        }

        private DataRow Import_TransferRow(string table, JToken senderId)
        {
            DataTable dt = ObjDbl.ExecuteDataTable("SELECT * FROM " + table + " WHERE transfer_rowid='" + SqlText(senderId) + "'");
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// A property object filled from a row of the sync file: each property takes the value of
        /// the column of the same name (in any letter case). Dates are handed on as day/month/year
        /// text, the form the property classes' setters take; true/false become 1/0.
        /// </summary>
        private object FromJson(Type type, JToken row)
        {
            object prop = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties())
            {
                JToken v = ((JObject)row).GetValue(p.Name, StringComparison.OrdinalIgnoreCase);
                if (!p.CanWrite || p.Name == "Table_name" || v == null || v.Type == JTokenType.Null || v.Type == JTokenType.Object || v.Type == JTokenType.Array)
                    continue;
                Prop(prop, p.Name, v);
            }
            return prop;
        }

        private static object Prop(object obj, string name)
        {
            return obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(obj, null);
        }

        /// <summary>
        /// Sets a property from a JSON value or a plain value, converted to the property's type;
        /// null or empty text leaves it unset.
        /// </summary>
        private static void Prop(object obj, string name, object value)
        {
            PropertyInfo p = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p == null)
                return;
            JToken token = value as JToken;
            if (token != null)
                value = token.Type == JTokenType.Date ? ((DateTime)token).ToString("dd/MM/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture)
                      : token.Type == JTokenType.Boolean ? ((bool)token ? "1" : "0")
                      : token.ToString();
            if (value == null || value == DBNull.Value || value.ToString().Trim() == "")
            {
                p.SetValue(obj, null, null);
                return;
            }
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(obj, t == typeof(string) ? value.ToString() : Convert.ChangeType(value.ToString().Trim(), t, System.Globalization.CultureInfo.InvariantCulture), null);
        }
    }
}
