/*
 * Exposes the application's data operations as one flat set of public methods, each forwarding to
 * one data-access object from Raltatix.Data or Raltatix.Data.License. Many methods build that
 * object around the caller's model for inserts and updates, or with null for lookups and deletes.
 * Others take an object the caller has already filled in, call one method on it, and return its
 * DataSet, id or bool unchanged. Most catch exceptions, pass them to the ExceptionFactory handler
 * and return a sentinel instead: null, -1 or 0, or false. The only shared state is baseBll, which
 * the constructor creates. The numbering method reads a counter row, deletes it and inserts a
 * replacement, in that order.
 */
using System;
using System.Data;

using Raltatix.Data;
using Raltatix.Data.License;
using Raltatix.Model;
using Raltatix.Tool;

namespace Raltatix.Service
{
    /// <summary>
    /// Apart from baseBll, nothing carries over between calls: each method creates its own
    /// data-access object and drops it when it returns.
    /// </summary>
    public class Service
    {
        /// <summary>
        /// Assigned only in the constructor and read only by App_LicenseModels_GetModel, where it
        /// turns a DataSet into a DataView. The constructor sits further down the class but still
        /// runs before any of these methods.
        /// </summary>
        private BaseBll baseBll;

        #region 产品管理

        /// <summary>
        /// 获取服务类型表的所有数据
        /// </summary>
        /// <returns>服务类型表的所有数据</returns>
        public DataSet CO_ServiceTypes_GetAllData()
        {
            // A null model is enough to read every row. After an exception the handler receives it
            // and the caller gets null rather than an empty DataSet, so null here means failure.
            try
            {
                CO_ServiceTypes obj = new CO_ServiceTypes(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从服务类型表中获取特定记录的所有数据
        /// </summary>
        /// <returns>服务类型表特定记录的所有数据</returns>
        public DataSet CO_ServiceTypes_GetByPK(int serviceTypeID)
        {
            try
            {
                // The key goes to SelectByPK as an argument instead of through a model, so the
                // object is built with null. Only an exception produces the null result from this
                // method.
                CO_ServiceTypes obj = new CO_ServiceTypes(null);
                return obj.SelectByPK(serviceTypeID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加服务类型信息
        /// </summary>
        /// <param name="model">服务类型信息</param>
        /// <returns>数据库表id</returns>
        public int CO_ServiceTypes_Insert(CO_ServiceTypesModel model)
        {
            try
            {
                // Insert takes no arguments, so every value it writes must come from the model
                // given to the constructor. Its id is returned as is, and -1 marks a caught
                // exception.
                CO_ServiceTypes obj = new CO_ServiceTypes(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新服务类型信息
        /// </summary>
        /// <param name="model">服务类型信息</param>
        /// <returns>操作是否成功</returns>
        public bool CO_ServiceTypes_Update(CO_ServiceTypesModel model)
        {
            try
            {
                // Update takes no arguments, so the model must carry both the row's key and its
                // new values. False covers both an Update that reports failure and a caught
                // exception.
                CO_ServiceTypes obj = new CO_ServiceTypes(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除一条服务类型信息
        /// </summary>
        /// <param name="serviceTypeID">ServiceTypeID</param>
        /// <returns>操作是否成功</returns>
        public bool CO_ServiceTypes_Delete(int serviceTypeID)
        {
            try
            {
                // Deletion uses the key alone, so no model is needed. DeleteByPK's bool is
                // returned unchanged, and false also stands for an exception.
                CO_ServiceTypes obj = new CO_ServiceTypes(null);
                return obj.DeleteByPK(serviceTypeID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="model">联系人资料</param>
        /// <returns>数据库表id</returns>
        public int COContactor_Insert(CO_ContactorModel model)
        {
            try
            {
                // On an exception this insert returns 0 rather than the -1 most inserts here use,
                // so callers of this method should test for 0.
                CO_Contactor obj = new CO_Contactor(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 更新联系人资料
        /// </summary>
        /// <param name="model">联系人资料</param>
        /// <returns>操作是否成功</returns>
        public bool COContactor_Update(CO_ContactorModel model)
        {
            try
            {
                // The contactor to change and its new values both come from the model, because
                // Update takes no arguments. False comes back from a failed Update or from a
                // caught exception.
                CO_Contactor obj = new CO_Contactor(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="ContactorID">联系人ID</param>
        /// <returns>操作是否成功</returns>
        public bool COContactor_DeleteByContactorID(int ContactorID)
        {
            try
            {
                CO_Contactor obj = new CO_Contactor(null);
                return obj.DeleteByPK(ContactorID);
            }
            catch
            {
                // The bare catch discards the exception without calling DealException, so a failed
                // delete shows only through this false value.
                return false;
            }
        }

        /// <summary>
        /// 获取某个联系人资料
        /// </summary>
        /// <param name="ContactorID">联系人ID</param>
        /// <returns>联系人资料</returns>
        public DataSet COContactor_GetSingle(int ContactorID)
        {
            try
            {
                CO_Contactor obj = new CO_Contactor(null);
                // Reads one contactor by key. Like the delete above, an exception here is
                // swallowed without reaching the handler and surfaces only as null.
                return obj.SelectByPK(ContactorID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取所有联系人资料
        /// </summary>
        /// <returns>联系人资料</returns>
        public DataSet COContactor_GetAll()
        {
            try
            {
                CO_Contactor obj = new CO_Contactor(null);
                // Returns every contactor row. A failure is silent apart from the null result,
                // because this catch does not call the handler either.
                return obj.SelectAll();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取特定类型的联系人资料
        /// </summary>
        /// <param name="ContactorTypeID">合作伙伴介入类型</param>
        /// <returns>联系人资料</returns>
        public DataSet COContactor_GetByType(int ContactorTypeID)
        {
            try
            {
                CO_Contactor obj = new CO_Contactor(null);
                // The type id goes straight to SelectByContactorType as the filter. Null means an
                // exception was swallowed; it does not mean that no contactor has that type.
                return obj.SelectByContactorType(ContactorTypeID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取国家表的所有数据
        /// </summary>
        /// <returns>国家表的所有数据</returns>
        public DataSet CO_Country_GetAllData()
        {
            try
            {
                // The same read-all pattern as the service types: a null model, the handler on
                // failure, and null as the failure value.
                CO_Country obj = new CO_Country(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从国家表中获取特定记录的所有数据
        /// </summary>
        /// <returns>国家表中特定记录的所有数据</returns>
        public DataSet CO_Country_GetByPK(int id)
        {
            try
            {
                CO_Country obj = new CO_Country(null);
                // Looks up a country by key through SelectByPK. Callers should treat null as an
                // error rather than as a missing country.
                return obj.SelectByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加国家信息
        /// </summary>
        /// <param name="model">国家信息</param>
        /// <returns>数据库表id</returns>
        public int CO_Country_Insert(CO_CountryModel model)
        {
            try
            {
                // The new country's values come only from the model. The result is Insert's id, or
                // -1 after a caught exception.
                CO_Country obj = new CO_Country(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新国家信息
        /// </summary>
        /// <param name="model">国家信息</param>
        /// <returns>操作是否成功</returns>
        public bool CO_Country_Update(CO_CountryModel model)
        {
            try
            {
                // Update has no parameters, so the model must identify the country as well as hold
                // its new values. False means the update failed or threw.
                CO_Country obj = new CO_Country(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除一条国家信息
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>操作是否成功</returns>
        public bool CO_Country_DeleteByPK(int id)
        {
            try
            {
                // A key-only delete with a null model. Any exception is handed to the handler and
                // becomes false.
                CO_Country obj = new CO_Country(null);
                return obj.DeleteByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 在省份表中获取数据
        /// </summary>
        /// <param name="countryID">countryID</param>
        /// <returns>省份数据</returns>
        public DataSet CO_State_GetByCountryID(int countryID)
        {
            try
            {
                // Filters states by the country id passed to SelectByCountryID. Null signals a
                // caught exception, not a country without states.
                CO_State obj = new CO_State(null);
                return obj.SelectByCountryID(countryID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从省份表中获取特定记录的所有数据
        /// </summary>
        /// <returns>省份表中特定记录的所有数据</returns>
        public DataSet CO_State_GetByPK(int id)
        {
            try
            {
                CO_State obj = new CO_State(null);
                // Reads a single state by its own key, without reference to its country. Null
                // after an exception.
                return obj.SelectByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加省份信息
        /// </summary>
        /// <param name="model">省份信息</param>
        /// <returns>数据库表id</returns>
        public int CO_State_Insert(CO_StateModel model)
        {
            try
            {
                // All values for the new state come from the model. Insert's id is returned, or -1
                // after an exception.
                CO_State obj = new CO_State(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新省份信息
        /// </summary>
        /// <param name="model">省份信息</param>
        /// <returns>操作是否成功</returns>
        public bool CO_State_Update(CO_StateModel model)
        {
            try
            {
                // The model alone drives Update, so it must carry the state's key and new values.
                // False on failure or exception.
                CO_State obj = new CO_State(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除一条省份信息
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>操作是否成功</returns>
        public bool CO_State_DeleteByPK(int id)
        {
            try
            {
                // A key-only delete with a null model. An exception goes to the handler and turns
                // into false.
                CO_State obj = new CO_State(null);
                return obj.DeleteByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 添加相关文档
        /// </summary>
        /// <param name="model">相关文档</param>
        /// <returns>数据库表id</returns>
        public int CO_Documentations_Insert(CO_DocumentationsModel model)
        {
            try
            {
                // The model supplies the documentation record's values. Insert's id is returned,
                // or -1 when an exception was caught.
                CO_Documentations obj = new CO_Documentations(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 测试数据库的连接字符串
        /// </summary>
        /// <returns>测试结果</returns>
        public bool CheckConnectionString(string connectionString)
        {
            // There is no try/catch here, so anything Common.CheckConnectionString throws reaches
            // the caller. Otherwise its bool is returned unchanged.
            Common common = new Common();
            return common.CheckConnectionString(connectionString);
        }

        /// <summary>
        /// 获取许可证表的所有数据
        /// </summary>
        /// <returns>许可证表的所有数据</returns>
        public DataSet App_Licenses_GetAllData()
        {
            try
            {
                // Reads every license row through App_Licenses, built with a null model. Null
                // means the read threw.
                App_Licenses obj = new App_Licenses(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从许可证表中获取特定记录的所有数据
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>许可证表中特定记录的所有数据</returns>
        public DataSet App_Licenses_GetByPK(int ID)
        {
            try
            {
                // Reads a single license by key. Null comes back only after an exception;
                // otherwise the caller gets SelectByPK's DataSet.
                App_Licenses obj = new App_Licenses(null);
                return obj.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从许可证表中删除特定记录
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>操作是否成功</returns>
        public bool App_Licenses_DeleteByPK(int ID)
        {
            try
            {
                // Deletes the license with this key. False covers both a delete that reports
                // failure and an exception.
                App_Licenses obj = new App_Licenses(null);
                return obj.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入许可证
        /// </summary>
        /// <param name="model">许可证信息</param>
        /// <returns>插入结果</returns>
        public int App_Licenses_Add(App_LicensesModel model)
        {
            try
            {
                // Although the method is named Add, it calls Insert and returns that id, or -1
                // after a caught exception.
                App_Licenses obj = new App_Licenses(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新许可证
        /// </summary>
        /// <param name="model">APP_Licenses model对象</param>
        /// <returns>操作是否成功</returns>
        public bool App_Licenses_Update(App_LicensesModel model)
        {
            try
            {
                // Update receives nothing but the model, so the license's key and new values must
                // all be set on it. False on failure or exception.
                App_Licenses obj = new App_Licenses(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取许可证型号表的所有数据
        /// </summary>
        /// <returns>许可证型号表的所有数据</returns>
        public DataSet App_LicenseModels_GetAllData()
        {
            try
            {
                // Reads every license model row with a null model. Null after a caught exception.
                APP_LicenseModels objLicenseModel = new APP_LicenseModels(null);
                return objLicenseModel.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从许可证型号表中删除特定记录
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>操作是否成功</returns>
        public bool App_LicenseModels_DeleteByPK(int ID)
        {
            try
            {
                // Removes one license model by key. False on failure or exception.
                APP_LicenseModels obj = new APP_LicenseModels(null);
                return obj.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 更新许可证型号
        /// </summary>
        /// <param name="model">APP_LicenseModels model对象</param>
        /// <returns>操作是否成功</returns>
        public bool App_LicenseModels_Update(App_LicenseModelsModel model)
        {
            try
            {
                // Update takes no arguments, so the row to change and its new values must all be
                // set on the model passed in.
                APP_LicenseModels obj = new APP_LicenseModels(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入许可证型号
        /// </summary>
        /// <param name="model">许可证信息</param>
        /// <returns>插入结果</returns>
        public int App_LicenseModels_Add(App_LicenseModelsModel model)
        {
            try
            {
                // Insert returns the new license model's id, or -1 when an exception was caught.
                APP_LicenseModels obj = new APP_LicenseModels(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 通过许可证型号ID获取特定一所有许可证型号表的数据
        /// </summary>
        /// <returns>特定一所有许可证型号表的数据</returns>
        public DataSet App_LicenseModels_GetPK(int ID)
        {
            try
            {
                // App_LicenseModels_GetModel calls this lookup, so this method's null-on-failure
                // result feeds directly into that one.
                APP_LicenseModels obj = new APP_LicenseModels(null);
                return obj.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取指定ID的许可证的详细信息
        /// </summary>
        /// <param name="ID">许可证型号ID</param>
        /// <returns>返回许可证型号的结构体</returns>
        public App_LicenseModelsModel App_LicenseModels_GetModel(int ID)
        {
            try
            {
                // Reuses the public lookup above. An exception inside it is already handled there
                // and arrives here only as a null DataSet.
                DataSet dataSet = App_LicenseModels_GetPK(ID);
                // baseBll turns the DataSet into a DataView. The test below accepts both a null
                // view and a view with no rows, and in those cases it skips filling the model.
                DataView dataView = baseBll.GetDataViewFromDataSet(dataSet);
                // The model is created before the row check, so a missing license model gives an
                // empty model with default field values, not null. Null comes back only when this
                // method's own catch runs.
                App_LicenseModelsModel model = new App_LicenseModelsModel();
                if (dataView != null && dataView.Count > 0)
                {
                    // Only the first row of the view is read. Each column is fetched by name and
                    // converted through Format, so a result without one of these columns throws
                    // and lands in the catch below.
                    model.ContactorID = Format.GetIntByObject(dataView[0]["ContactorID"]);
                    model.CreatedBy = Format.GetIntByObject(dataView[0]["CreatedBy"]);
                    model.LicenseModelID = Format.GetIntByObject(dataView[0]["LicenseModelID"]);
                    model.ModelDescription = Format.GetStringByObject(dataView[0]["ModelDescription"]);
                    model.ModelName = Format.GetStringByObject(dataView[0]["ModelName"]);
                    model.ModelTypeID = Format.GetIntByObject(dataView[0]["ModelTypeID"]);
                    model.ProductID = Format.GetIntByObject(dataView[0]["ProductID"]);
                    model.SoftwareEdition = Format.GetStringByObject(dataView[0]["SoftwareEdition"]);
                    model.UpdatedBy = Format.GetIntByObject(dataView[0]["UpdatedBy"]);
                    model.Version = Format.GetStringByObject(dataView[0]["Version"]);
                }
                return model;
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                // Null is returned here only because of an exception in this method. An unknown ID
                // gives the empty model above instead.
                return null;
            }
        }

        /// <summary>
        /// 获取许可续费表的所有数据
        /// </summary>
        /// <returns>许可续费表的所有数据</returns>
        public DataSet App_LicenseRenewals_GetAllData()
        {
            try
            {
                // Reads every license renewal row with a null model. Null after an exception.
                APP_LicenseRenewals objLicenseModel = new APP_LicenseRenewals(null);
                return objLicenseModel.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从许可续费表中获取特定记录的所有数据
        /// </summary>
        /// <returns>许可续费表特定记录的所有数据</returns>
        public DataSet App_LicenseRenewals_GetByPK(int ID)
        {
            try
            {
                APP_LicenseRenewals objLicenseModel = new APP_LicenseRenewals(null);
                // Reads one renewal by key through SelectByPK. Null after an exception.
                return objLicenseModel.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 删除一条许可续费
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>返回操作状态</returns>
        public bool App_LicenseRenewals_DeleteByPK(int ID)
        {
            try
            {
                APP_LicenseRenewals obj = new APP_LicenseRenewals(null);
                // Deletes one renewal by key. False after a reported failure or an exception.
                return obj.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 添加一条许可续费
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>返回操作ID</returns>
        public int App_LicenseRenewals_Add(APP_LicenseRenewalsModel model)
        {
            try
            {
                APP_LicenseRenewals obj = new APP_LicenseRenewals(model);
                // Inserts the renewal described by the model and returns its id, or -1 when the
                // insert threw.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 修改一条许可续费
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>返回操作状态</returns>
        public bool App_LicenseRenewals_Update(APP_LicenseRenewalsModel model)
        {
            try
            {
                APP_LicenseRenewals obj = new APP_LicenseRenewals(model);
                // Update uses only the model, so the model must carry the renewal's key and its
                // values. False on failure or exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        #region 运营环境
        /// <summary>
        /// 添加新的计算机体系结构
        /// </summary>
        /// <param name="model">APP_ArchitectureModel 对象</param>
        /// <returns>新增的记录ID</returns>
        public int APP_Architecture_Add(APP_ArchitectureModel model)
        {
            try
            {
                // Insert returns the new architecture record's id. -1 signals a caught exception.
                APP_Architecture app = new APP_Architecture(model);
                return app.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新计算机体系结构
        /// </summary>
        /// <param name="model">计算机体系结构对象</param>
        /// <returns>更新结果</returns>
        public bool APP_Architecture_Update(APP_ArchitectureModel model)
        {
            try
            {
                // All data for the update comes from the model. The bool reports whether Update
                // succeeded, and it is also false after an exception.
                APP_Architecture app = new APP_Architecture(model);
                return app.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除计算机体系结构
        /// </summary>
        /// <param name="ID">计算机体系结构ID</param>
        /// <returns>删除结果</returns>
        public bool APP_Architecture_DeleteByPK(int ID)
        {
            try
            {
                // Deletes by id with a null model. An exception reaches the handler and becomes
                // false.
                APP_Architecture app = new APP_Architecture(null);
                return app.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 通过ID查找计算机体系结构
        /// </summary>
        /// <param name="ID">计算机体系结构ID</param>
        /// <returns>计算机体系结构表记录</returns>
        public DataSet APP_Architecture_SelectByPK(int ID)
        {
            try
            {
                // Reads one architecture row by id. Null after an exception.
                APP_Architecture app = new APP_Architecture(null);
                return app.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取所有的计算机体系结构
        /// </summary>
        /// <returns>计算机体系结构表的所有记录列表</returns>
        public DataSet APP_Architecture_SelectAll()
        {
            try
            {
                // Lists every architecture row. Null after an exception.
                APP_Architecture app = new APP_Architecture(null);
                return app.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取所有操作系统和应用程序的信息
        /// </summary>
        /// <returns>所有操作系统和应用程序的信息</returns>
        public DataSet APP_Application_SelectAll()
        {
            try
            {
                // Reads every application row through APP_Applications, built with a null model.
                // Null after an exception.
                APP_Applications app = new APP_Applications(null);
                return app.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过ID获取特定的操作系统和应用程序的信息
        /// </summary>
        /// <returns>所有特定的操作系统和应用程序的信息</returns>
        public DataSet APP_Application_SelectByPK(int ID)
        {
            try
            {
                APP_Applications app = new APP_Applications(null);
                // Reads one application by id through SelectByPK. Null after an exception.
                return app.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加新的操作系统和应用程序信息
        /// </summary>
        /// <param name="model">操作系统和应用程序对象</param>
        /// <returns>新增的记录ID</returns>
        public int APP_Application_Add(APP_ApplicationsModel model)
        {
            try
            {
                // Inserts the application described by the model and returns the new id, or -1
                // after an exception.
                APP_Applications app = new APP_Applications(model);
                return app.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新操作系统和应用程序
        /// </summary>
        /// <param name="model">操作系统和应用程序对象</param>
        /// <returns>更新结果</returns>
        public bool APP_Application_Update(APP_ApplicationsModel model)
        {
            try
            {
                // Updates the application from the model alone, so its key must be set. False on
                // failure or exception.
                APP_Applications app = new APP_Applications(model);
                return app.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除操作系统和应用程序
        /// </summary>
        /// <param name="ID">操作系统和应用程序的ID</param>
        /// <returns>删除更新结果</returns>
        public bool APP_Application_DeleteByPK(int ID)
        {
            try
            {
                // Deletes an application by id. False on failure or exception.
                APP_Applications app = new APP_Applications(null);
                return app.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 初始化Service对象
        /// </summary>
        public Service()
        {
            // The helper is created here, so App_LicenseModels_GetModel depends on this
            // constructor having run. No other method in the class reads baseBll.
            baseBll = new BaseBll();
        }

        /// <summary>
        /// 添加产品信息
        /// </summary>
        /// <param name="model">产品信息</param>
        /// <returns>数据库表id</returns>
        public int COProducts_Insert(CO_ProductsModel model)
        {
            try
            {
                // Inserts the product taken from the model and returns its id, or -1 after an
                // exception.
                COProduct obj = new COProduct(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新产品信息
        /// </summary>
        /// <param name="model">产品信息</param>
        /// <returns>操作是否成功</returns>
        public bool COProducts_Update(CO_ProductsModel model)
        {
            try
            {
                // Update takes nothing but the model, so the product's key and values must be set
                // on it. False on failure or exception.
                COProduct obj = new COProduct(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除一个产品
        /// </summary>
        /// <param name="ProductID">产品ID</param>
        /// <returns>操作是否成功</returns>
        public bool COProducts_DeleteByProductID(int ProductID)
        {
            try
            {
                // Deletes the product by key. This method itself does not call the
                // delete-by-product methods for technical support or product keys further down.
                COProduct obj = new COProduct(null);
                return obj.DeleteByPK(ProductID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }

        }

        /// <summary>
        /// 获取某个产品信息
        /// </summary>
        /// <param name="ProductID">产品ID</param>
        /// <returns>产品信息</returns>
        public DataSet COProducts_GetByPK(int ProductID)
        {
            try
            {
                // Reads one product by key. Null after an exception.
                COProduct obj = new COProduct(null);
                return obj.SelectByPK(ProductID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取所有产品信息
        /// </summary>
        /// <returns>产品信息</returns>
        public DataSet COProducts_GetAll()
        {
            try
            {
                COProduct obj = new COProduct(null);
                // Reads every product row. Null after an exception.
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取特定合作伙伴下面的产品信息
        /// </summary>
        /// <param name="VendorID">合作伙伴ID</param>
        /// <returns>产品信息</returns>
        public DataSet COProducts_GetByVendor(int VendorID)
        {
            try
            {
                COProduct obj = new COProduct(null);
                // The vendor id goes to SelectByVendorID as a filter. Null means the read threw,
                // not that the vendor has no products.
                return obj.SelectByVendorID(VendorID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加技术支持
        /// </summary>
        /// <param name="model">技术支持</param>
        /// <returns>数据库表id</returns>
        public int CO_TechnicalSupport_Insert(CO_TechnicalSupportModel model)
        {
            try
            {
                // Like the contactor insert, an exception here yields 0 instead of -1, so callers
                // should test for 0.
                CO_TechnicalSupport obj = new CO_TechnicalSupport(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 更新技术支持
        /// </summary>
        /// <param name="model">技术支持</param>
        /// <returns>操作是否成功</returns>
        public bool CO_TechnicalSupport_Update(CO_TechnicalSupportModel model)
        {
            try
            {
                // Update has only the model to work from, so it must carry the support record's
                // key and values. False on failure or exception.
                CO_TechnicalSupport obj = new CO_TechnicalSupport(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除某个技术支持
        /// </summary>
        /// <param name="technicalSupportID">技术支持ID</param>
        /// <returns>操作是否成功</returns>
        public bool CO_TechnicalSupport_DeleteByPK(int technicalSupportID)
        {
            try
            {
                // Deletes one support record by its own key. False on failure or exception.
                CO_TechnicalSupport obj = new CO_TechnicalSupport(null);
                return obj.DeleteByPK(technicalSupportID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除某个产品的技术支持
        /// </summary>
        /// <param name="productID">产品ID</param>
        /// <returns>操作是否成功</returns>
        public bool CO_TechnicalSupport_DeleteByProductID(int productID)
        {
            try
            {
                // Removes support records by product id rather than by their own key. The product
                // itself is left to COProducts_DeleteByProductID.
                CO_TechnicalSupport obj = new CO_TechnicalSupport(null);
                return obj.DeleteByProductID(productID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取技术支持的所有数据
        /// </summary>
        /// <returns>技术支持的所有数据</returns>
        public DataSet CO_TechnicalSupport_SelectAll()
        {
            try
            {
                CO_TechnicalSupport obj = new CO_TechnicalSupport(null);
                // Reads every technical support row. Null after an exception.
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从技术支持中获取某个技术支持的所有数据
        /// </summary>
        /// <param name="technicalSupportID">技术支持ID</param>
        /// <returns>技术支持的所有数据</returns>
        public DataSet CO_TechnicalSupport_SelectByPK(int technicalSupportID)
        {
            try
            {
                CO_TechnicalSupport obj = new CO_TechnicalSupport(null);
                // Reads one support record by key. Null after an exception.
                return obj.SelectByPK(technicalSupportID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从技术支持中获取某个产品的所有技术支持数据
        /// </summary>
        /// <param name="productID">产品ID</param>
        /// <returns>技术支持的所有数据</returns>
        public DataSet CO_TechnicalSupport_SelectByProductID(int productID)
        {
            try
            {
                CO_TechnicalSupport obj = new CO_TechnicalSupport(null);
                // Returns the support records for one product id. Null signals an exception, not
                // an empty result.
                return obj.SelectByProductID(productID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取产品许可密钥表的所有数据
        /// </summary>
        /// <returns>产品许可密钥表的所有数据</returns>
        public DataSet COProductKeys_GetAllData()
        {
            try
            {
                // Reads every product key row with a null model. Null after an exception.
                COProductKeys obj = new COProductKeys(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取特定产品许可密钥表的所有数据
        /// </summary>
        /// <returns>特定产品许可密钥表的所有数据</returns>
        public DataSet COProductKeys_GetByPK(int id)
        {
            try
            {
                COProductKeys obj = new COProductKeys(null);
                // Reads one product key record by its own id. Null after an exception.
                return obj.SelectByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从特定产品许可密钥表中获取某个产品的所有产品许可密钥数据
        /// </summary>
        /// <returns>特定产品许可密钥表中获取某个产品的所有产品许可密钥数据</returns>
        public DataSet COProductKeys_GetByProductID(int productID)
        {
            try
            {
                COProductKeys obj = new COProductKeys(null);
                // Filters product keys by product id. Null after an exception.
                return obj.SelectByProductID(productID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加产品许可密钥的信息
        /// </summary>
        /// <param name="model">产品许可密钥的信息</param>
        /// <returns>数据库表的编号</returns>
        public int COProductKeys_Insert(CO_ProductKeysModel model)
        {
            try
            {
                // Inserts the product key described by the model and returns its id, or -1 after
                // an exception.
                COProductKeys obj = new COProductKeys(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 修改产品许可密钥的信息
        /// </summary>
        /// <param name="model">产品许可密钥的信息</param>
        /// <returns>操作是否成功</returns>
        public bool COProductKeys_Update(CO_ProductKeysModel model)
        {
            try
            {
                // Update uses only the model, so it must hold the record's key and new values.
                // False on failure or exception.
                COProductKeys obj = new COProductKeys(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除一条产品许可密钥的信息
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>操作是否成功</returns>
        public bool COProductKeys_DeleteByPK(int id)
        {
            try
            {
                COProductKeys obj = new COProductKeys(null);
                // Deletes one product key record by id. False on failure or exception.
                return obj.DeleteByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除某个产品的所有产品许可密钥的信息
        /// </summary>
        /// <param name="productID">产品ID</param>
        /// <returns>操作是否成功</returns>
        public bool COProductKeys_DeleteByProductID(int productID)
        {
            try
            {
                COProductKeys obj = new COProductKeys(null);
                // Removes a product's key records through DeletedByProductID. False on failure or
                // exception.
                return obj.DeletedByProductID(productID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取货币表的所有数据
        /// </summary>
        /// <returns>货币表的所有数据</returns>
        public DataSet COCurrency_GetAllData()
        {
            try
            {
                // COCurrency is built without a model. Its other two wrappers below take a
                // COCurrency the caller has already configured.
                COCurrency objCurrency = new COCurrency();
                return objCurrency.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从货币中取得特定记录的所有数据
        /// </summary>
        /// <returns>货币表中特定记录的所有数据</returns>
        public DataSet COCurrency_GetByPK(COCurrency obj)
        {
            try
            {
                // SelectByPK takes no argument, so the caller must set the key on obj before
                // passing it in. Null after an exception.
                return obj.SelectByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从货币表中按名称取得记录的所有数据
        /// </summary>
        /// <returns>货币表中对应名称记录的所有数据</returns>
        public DataSet COCurrency_SelectByName(COCurrency obj)
        {
            try
            {
                // The name to search for must already be set on obj, because SelectByName takes no
                // argument. Null after an exception.
                return obj.SelectByName();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取后续活动表的所有数据
        /// </summary>
        /// <returns>后续活动表的所有数据</returns>
        public DataSet IL_FollowUpActivities_GetAllData()
        {
            try
            {
                // Reads every follow-up activity row with a null model. Null after an exception.
                IL_FollowUpActivities obj = new IL_FollowUpActivities(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从后续活动中取得特定记录的所有数据
        /// </summary>
        /// <returns>后续活动中特定记录的所有数据</returns>
        public DataSet IL_FollowUpActivities_GetByPK(int id)
        {
            try
            {
                IL_FollowUpActivities obj = new IL_FollowUpActivities(null);
                // Reads one follow-up activity by id. Null after an exception.
                return obj.SelectByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从后续活动中取得某个问题的所有后续记录
        /// </summary>
        /// <returns>后续活动中某个问题的所有后续记录</returns>
        public DataSet IL_FollowUpActivities_GetByIssueDetailID(int issueDetailID)
        {
            try
            {
                IL_FollowUpActivities obj = new IL_FollowUpActivities(null);
                // Returns the follow-ups linked to one issue detail id, which is passed as the
                // filter. Null after an exception.
                return obj.SelectByIssueDetailID(issueDetailID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 删除后续活动的记录
        /// </summary>
        /// <param name="id">后续活动的记录ID</param>
        /// <returns>操作是否成功</returns>
        public Boolean IL_FollowUpActivities_DeleteByPK(int id)
        {
            try
            {
                IL_FollowUpActivities obj = new IL_FollowUpActivities(null);
                // Deletes one follow-up by id. False on failure or exception.
                return obj.DeleteByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 更新后续活动的记录
        /// </summary>
        /// <param name="model">后续活动的记录信息</param>
        /// <returns>操作是否成功</returns>
        public Boolean IL_FollowUpActivities_Update(IL_FollowUpActivitiesModel model)
        {
            try
            {
                IL_FollowUpActivities obj = new IL_FollowUpActivities(model);
                // The model alone drives Update, so its key must be set. False on failure or
                // exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新的后续活动的记录
        /// </summary>
        /// <param name="model">后续活动的记录信息</param>
        /// <returns>数据库表的编号</returns>
        public int IL_FollowUpActivities_Insert(IL_FollowUpActivitiesModel model)
        {
            try
            {
                IL_FollowUpActivities obj = new IL_FollowUpActivities(model);
                // Inserts the follow-up described by the model and returns its id, or -1 after an
                // exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 获取问题解决表的所有数据
        /// </summary>
        /// <returns>问题解决表的所有数据</returns>
        public DataSet IL_IssueResolution_GetAllData()
        {
            try
            {
                // Reads every issue resolution row. Null after an exception.
                IL_IssueResolution obj = new IL_IssueResolution(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从问题解决中取得特定记录的所有数据
        /// </summary>
        /// <returns>问题解决中特定记录的所有数据</returns>
        public DataSet IL_IssueResolution_GetByPK(int ID)
        {
            try
            {
                IL_IssueResolution obj = new IL_IssueResolution(null);
                // Reads one issue resolution by id. Null after an exception.
                return obj.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从问题解决中取得某个问题的所有问题解决记录
        /// </summary>
        /// <returns>问题解决中某个问题的所有问题解决记录</returns>
        public DataSet IL_IssueResolution_GetByIssueDetailID(int issueDetailID)
        {
            try
            {
                IL_IssueResolution obj = new IL_IssueResolution(null);
                // Returns the resolutions for one issue detail id. Null signals an exception
                // rather than an empty result.
                return obj.SelectByIssueDetailID(issueDetailID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 删除问题解决的记录
        /// </summary>
        /// <param name="ID">问题解决的记录ID</param>
        /// <returns>操作是否成功</returns>
        public Boolean IL_IssueResolution_DeleteByPK(int ID)
        {
            try
            {
                IL_IssueResolution obj = new IL_IssueResolution(null);
                // Deletes one resolution by id. False on failure or exception.
                return obj.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 更新问题解决的记录
        /// </summary>
        /// <param name="model">问题解决的记录信息</param>
        /// <returns>操作是否成功</returns>
        public Boolean IL_IssueResolution_Update(IL_IssueResolutionModel model)
        {
            try
            {
                IL_IssueResolution obj = new IL_IssueResolution(model);
                // Updates the resolution from the model, which must carry its key. False on
                // failure or exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新的问题解决的记录
        /// </summary>
        /// <param name="model">问题解决的记录信息</param>
        /// <returns>数据库表的编号</returns>
        public int IL_IssueResolution_Insert(IL_IssueResolutionModel model)
        {
            try
            {
                IL_IssueResolution obj = new IL_IssueResolution(model);
                // Inserts the resolution described by the model and returns its id, or -1 after an
                // exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 获取所有经验教训
        /// </summary>
        /// <returns>所有经验教训</returns>
        public DataSet IL_LessonsLearned_GetAllData()
        {
            try
            {
                // Reads every lessons-learned row. Null after an exception.
                IL_LessonsLearned obj = new IL_LessonsLearned(null);
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取某个特定经验教训
        /// </summary>
        /// <returns>某个特定经验教训</returns>
        public DataSet IL_LessonsLearned_GetByPK(int id)
        {
            try
            {
                IL_LessonsLearned obj = new IL_LessonsLearned(null);
                // Reads one lesson by id. Null after an exception.
                return obj.SelectByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }

        }

        /// <summary>
        /// 删除经验教训
        /// </summary>
        /// <param name="id">经验教训ID</param>
        /// <returns>操作是否成功</returns>
        public Boolean IL_LessonsLearned_DeleteByPK(int id)
        {
            try
            {
                IL_LessonsLearned obj = new IL_LessonsLearned(null);
                // Deletes one lesson by id. False on failure or exception.
                return obj.DeleteByPK(id);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 更新经验教训
        /// </summary>
        /// <param name="model">经验教训对象</param>
        /// <returns>操作是否成功</returns>
        public Boolean IL_LessonsLearned_Update(IL_LessonsLearnedModel model)
        {
            try
            {
                IL_LessonsLearned obj = new IL_LessonsLearned(model);
                // Updates the lesson from the model alone, so its key must be set. False on
                // failure or exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新的经验教训
        /// </summary>
        /// <param name="model">经验教训对象</param>
        /// <returns>数据库表的编号</returns>
        public int IL_LessonsLearned_Insert(IL_LessonsLearnedModel model)
        {
            try
            {
                IL_LessonsLearned obj = new IL_LessonsLearned(model);
                // Inserts the lesson described by the model and returns its id, or -1 after an
                // exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 获取所有短信发送联系人信息
        /// </summary>
        /// <returns>数据表</returns>
        public DataSet CL_ContactList_GetAll()
        {
            try
            {
                CL_ContactList obj = new CL_ContactList(null);
                // Reads every contact list row with a null model. Null after an exception.
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取指定ID的联系人信息
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>数据表</returns>
        public DataSet CL_ContactList_GetByID(int ID)
        {
            try
            {
                CL_ContactList obj = new CL_ContactList(null);
                // Reads one contact list entry by ID through SelectByPK. Null after an exception.
                return obj.SelectByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="model">联系人model</param>
        /// <returns>数据库表id</returns>
        public int CL_ContactList_Insert(CL_ContactListModel model)
        {
            try
            {
                // Inserts the contact from the model and returns its id. Unlike
                // COContactor_Insert, failure here gives -1.
                CL_ContactList obj = new CL_ContactList(model);
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 更新联系人信息
        /// </summary>
        /// <param name="model">联系人model</param>
        /// <returns>更新结果</returns>
        public bool CL_ContactList_Update(CL_ContactListModel model)
        {
            try
            {
                // Update takes only the model, so the contact's key and values must be set. False
                // on failure or exception.
                CL_ContactList obj = new CL_ContactList(model);
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除联系人信息
        /// </summary>
        /// <param name="ID">信息ID</param>
        /// <returns>删除结果</returns>
        public bool CL_ContactList_DeleteByID(int ID)
        {
            try
            {
                CL_ContactList obj = new CL_ContactList(null);
                // Deletes one contact list entry by ID. False on failure or exception.
                return obj.DeleteByPK(ID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取系统用户的所有数据
        /// </summary>
        /// <returns>系统用户的所有数据</returns>
        public DataSet Sys_Users_GetAllData()
        {
            try
            {
                // Sys_Users is built without arguments here. Its other wrappers below take an
                // object the caller has filled in.
                Sys_Users obj = new Sys_Users();
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从系统用户中取得特定记录的所有数据
        /// </summary>
        /// <returns>系统用户中特定记录的所有数据</returns>
        public DataSet Sys_Users_GetByPK(Sys_Users obj)
        {
            try
            {
                // SelectByPK takes no argument, so the user's key must already be set on obj. Null
                // after an exception.
                return obj.SelectByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据CompanyID获取系统用户业务实体集合
        /// </summary>
        /// <param name="obj">Sys_Users对象</param>
        /// <returns>系统用户集合</returns>
        public DataSet Sys_Users_GetByCompanyID(Sys_Users obj)
        {
            try
            {
                // The company id to filter on must already be set on obj. Null after an exception.
                return obj.SelectByCompanyID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }



        /// <summary>
        /// 根据CompanyID获取不在组中的系统用户
        /// </summary>
        /// <returns>系统用户集合</returns>
        public DataSet Sys_Users_SelectNoInGroupByCompanyID(Sys_Users obj)
        {
            try
            {
                // Forwards to SelectNoInGroupByCompanyID, which takes no argument, so obj must
                // already carry the company id. Null after an exception.
                return obj.SelectNoInGroupByCompanyID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据多个ID获取系统用户
        /// </summary>
        /// <returns>系统用户集合</returns>
        public DataSet Sys_Users_GetByIDs(string IDs)
        {
            try
            {
                Sys_Users obj = new Sys_Users();
                // IDs is handed over as a single string, in whatever format SelectByIDs expects.
                // This method does not check or split it.
                return obj.SelectByIDs(IDs);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据FirstName，LastName和EmailAddress获取系统用户集合
        /// </summary>
        /// <param name="obj">Sys_Users对象</param>
        /// <returns>系统用户集合</returns>
        public DataSet Sys_Users_SelectByFirstNameAndLastNameAndEmailAddress(Sys_Users obj)
        {
            try
            {
                // The first name, last name and email address used for the lookup must be set on
                // obj beforehand. Null after an exception.
                return obj.SelectByFirstNameAndLastNameAndEmailAddress();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据LoginName和CompanyID获取系统用户
        /// </summary>
        /// <param name="obj">Sys_Users对象</param>
        /// <returns>用户集合</returns>
        public DataSet Sys_Users_SelectByLoginNameAndCompanyID(Sys_Users obj)
        {
            try
            {
                // Login name and company id both come from obj, because the called method takes no
                // arguments. Null after an exception.
                return obj.SelectByLoginNameAndCompanyID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从系统用户中删除特定记录
        /// </summary>
        /// <returns>操作是否成功</returns>
        public Boolean Sys_Users_DeleteByPK(Sys_Users obj)
        {
            try
            {
                // Deletes the user whose key is set on obj. False on failure or exception.
                return obj.DeleteByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 修改系统用户信息
        /// </summary>
        /// <returns>操作是否成功</returns>
        public Boolean Sys_Users_Update(Sys_Users obj)
        {
            try
            {
                // Update reads everything from obj, including the user's key. False on failure or
                // exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// Forwards the caller's Sys_Users object to UpdateActiveByLoginName, which takes no
        /// arguments, so all its input must be set on obj beforehand. An exception becomes false.
        /// </summary>
        public Boolean Sys_Users_UpdateActiveByLoginName(Sys_Users obj)
        {
            try
            {
                return obj.UpdateActiveByLoginName();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据PK修改系统用户Type(Sticky)
        /// </summary>
        /// <param name="obj">Sys_Users对象</param>
        /// <returns>操作成功/失败</returns>
        public Boolean Sys_Users_UpdateTypeByPK(Sys_Users obj)
        {
            try
            {
                // UpdateTypeByPK takes no arguments, so obj must carry both the key and the type
                // value. False on failure or exception.
                return obj.UpdateTypeByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入系统用户
        /// </summary>
        /// <returns>新插入记录的ID</returns>
        public int Sys_Users_Insert(Sys_Users obj)
        {
            try
            {
                // Inserts the user described by obj and returns its id, or -1 after an exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 修改系统用户的密码
        /// </summary>
        /// <returns>操作是否成功</returns>
        public Boolean Sys_Users_ChangePassword(Sys_Users obj)
        {
            try
            {
                // ChangePassword takes no arguments, so obj must already hold what it needs. False
                // on failure or exception.
                return obj.ChangePassword();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        #region 自动编号工具

        #region 增加编号工具

        /// <summary>
        /// 获取一个新编号，返回一个编号并且自动递增数值库
        /// </summary>
        /// <param name="obj">自动增加表对象</param>
        /// <returns>新的编号</returns>
        public string Sys_IncreaseNumbers_GetNew(Sys_IncreaseNumbers obj)
        {
            // Starts empty, so a failure before the number is built returns an empty string from
            // the catch.
            string strNewNumber = "";
            try
            {
                // Reads the counter row for obj's type and company. If the call returns null or a
                // DataSet without tables, the indexing throws and the catch returns the
                // still-empty string.
                DataView dataView = obj.SelectByTypeAndCompanyID().Tables[0].DefaultView;
                // When a counter row exists, its settings overwrite the values the caller set on
                // obj. With no row, obj keeps the caller's values, so the first number for a new
                // type and company starts from the caller's IncreaseNumber.
                if (dataView.Count > 0)
                {
                    // Constant, Variable, IsCycle and IsBeginZero are copied onto obj but are not
                    // used to build the string below. They stay on obj when it is inserted again
                    // later.
                    obj.Constant = Format.GetStringByObject(dataView[0]["Constant"]);
                    obj.Variable = Format.GetStringByObject(dataView[0]["Variable"]);
                    obj.Length = Format.GetIntByObject(dataView[0]["Length"]);
                    obj.IncreaseNumber = Format.GetIntByObject(dataView[0]["IncreaseNumber"]);
                    obj.IsCycle = Format.GetBoolByObject(dataView[0]["IsCycle"]);
                    obj.IsBeginZero = Format.GetBoolByObject(dataView[0]["IsBeginZero"]);
                }

                // A missing, zero or negative length falls back to five digits.
                if (obj.Length <= 0) obj.Length = 5;
                // Worked example: a stored IncreaseNumber of 41 with Length 5 becomes 42 here, and
                // the loop below pads it to 00042.
                obj.IncreaseNumber++;
                strNewNumber = obj.IncreaseNumber.ToString();
                // Padding only adds leading zeros. A number already longer than Length is kept
                // whole, so 123456 with Length 5 stays 123456.
                while (strNewNumber.Length < obj.Length)
                {
                    strNewNumber = "0" + strNewNumber;
                }

                // The old counter row is deleted only if one was read, and then a fresh row
                // holding the incremented counter is inserted. The counter is stored by replacing
                // the row, not by updating it.
                if (dataView.Count > 0)
                {
                    obj.DeleteByTypeAndCompanyID();
                }
                // An id of zero or less from Insert turns the result into an empty string, so
                // callers should treat an empty string as failure.
                int ID = obj.Insert();
                if (ID <= 0)
                    strNewNumber = string.Empty;

                return strNewNumber;
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                // strNewNumber holds whatever was built before the exception. It is empty if the
                // read failed, and it is the padded number if the delete or the insert threw.
                return strNewNumber;
            }
        }

        #endregion
        #endregion

        #region 系统注册相关

        /// <summary>
        /// 获取系统注册表的所有数据
        /// </summary>
        /// <returns>系统注册表的所有数据</returns>
        public DataSet Sys_Register_SelectAll()
        {
            try
            {
                // Sys_Register is built without arguments for a read of every row. Null after an
                // exception.
                Sys_Register obj = new Sys_Register();
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从系统注册表中获取特定记录的数据
        /// </summary>
        /// <returns>系统注册表中特定记录的数据</returns>
        public DataSet Sys_Register_SelectByPK(Sys_Register obj)
        {
            try
            {
                // SelectByPK takes no argument, so the key must already be set on obj. Null after
                // an exception.
                return obj.SelectByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 从系统注册表中删除特定记录
        /// </summary>
        /// <returns>操作是否成功</returns>
        public bool Sys_Register_DeleteByPK(Sys_Register obj)
        {
            try
            {
                // Deletes the register record whose key is set on obj. False on failure or
                // exception.
                return obj.DeleteByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入系统注册表记录
        /// </summary>
        /// <returns>新插入记录的ID</returns>
        public int Sys_Register_Insert(Sys_Register obj)
        {
            try
            {
                // Inserts the record described by obj and returns its id, or -1 after an
                // exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 修改系统注册表记录
        /// </summary>
        /// <returns>操作是否成功</returns>
        public bool Sys_Register_Update(Sys_Register obj)
        {
            try
            {
                // Update reads its key and values from obj. False on failure or exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        #endregion

        #region 表操作工具

        #region 选择数据到数据集

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="obj">Table_SelectByParameters对象</param>
        /// <returns>数据集</returns>
        public DataSet SelectByParameters(Table_SelectByParameters obj)
        {
            try
            {
                // obj arrives with its columns, tables, condition and sort already set by the
                // caller, and its own SelectByParameters reads them. Null after an exception.
                return obj.SelectByParameters();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="columns">Columns</param>
        /// <param name="table">Tables</param>
        /// <param name="condition">Condition</param>
        /// <param name="orderBy">OrderBy</param>
        /// <returns>数据集</returns>
        public DataSet SelectByParameters(string columns, string table, string condition, string orderBy)
        {
            // The properties are assigned before the try, so an exception raised while setting
            // them reaches the caller instead of the handler.
            Table_SelectByParameters obj = new Table_SelectByParameters();
            obj.Columns = columns;
            obj.Condition = condition;
            // The orderBy argument is stored in the Sort property.
            obj.Sort = orderBy;
            obj.Tables = table;
            try
            {
                return obj.SelectByParameters();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="table">Tables</param>
        /// <param name="condition">Condition</param>
        /// <returns>数据集</returns>
        public DataSet SelectByParameters(string columns, string table, string condition)
        {
            // This overload never assigns Sort, so the select runs with whatever Sort value a new
            // Table_SelectByParameters has.
            Table_SelectByParameters obj = new Table_SelectByParameters();
            obj.Columns = columns;
            obj.Condition = condition;
            obj.Tables = table;
            try
            {
                return obj.SelectByParameters();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        #endregion

        #region 修改表记录

        /// <summary>
        /// 根据类型修改表记录
        /// </summary>
        /// <param name="table">Tables</param>
        /// <param name="content">Content</param>
        /// <param name="condition">Condition</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateByParameters(string table, string content, string condition)
        {
            // There is no try/catch, so exceptions from DynamicUpdate reach the caller instead of
            // the handler. The three strings are passed through unchanged.
            Table_Update obj = new Table_Update();
            return obj.DynamicUpdate(table, content, condition);
        }

        #endregion

        #region 删除表记录

        /// <summary>
        /// 根据类型删除表记录
        /// </summary>
        /// <param name="table">Tables</param>
        /// <param name="condition">Condition</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteByParameters(string table, string condition)
        {
            // As with the update above, exceptions from Delete propagate to the caller. The table
            // and condition strings are passed through as given.
            Table_Delete obj = new Table_Delete();
            return obj.Delete(table, condition);
        }

        #endregion

        /// <summary>
        /// 插入表记录
        /// </summary>
        /// <param name="table">Tables</param>
        /// <param name="fields">Fields</param>
        /// <param name="values">Values</param>
        /// <returns>记录ID</returns>
        public int Insert(string table, string fields, string values)
        {
            // There is no try/catch; Table_Insert's id is returned directly and its exceptions
            // reach the caller.
            Table_Insert obj = new Table_Insert();
            return obj.Insert(table, fields, values);

        }

        #endregion

        #region 角色相关

        /// <summary>
        /// 根据ID获取系统角色业务实体集合
        /// </summary>
        /// <param name="obj">Sys_Roles对象</param>
        /// <returns>系统角色集合</returns>
        public DataSet Sys_Roles_GetByPK(Sys_Roles obj)
        {
            try
            {
                // SelectByPK takes no argument, so the role's key must already be set on obj. Null
                // after an exception.
                return obj.SelectByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据CompanyID获取系统角色业务实体集合
        /// </summary>
        /// <param name="CompanyID">CompanyID</param>
        /// <returns>系统角色集合</returns>
        public DataSet Sys_Roles_GetByCompanyID(int CompanyID)
        {
            try
            {
                // Here the company id is an argument to SelectByCompanyID instead of a property on
                // a caller-supplied object. Null after an exception.
                Sys_Roles obj = new Sys_Roles();
                return obj.SelectByCompanyID(CompanyID);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据ID删除一条系统角色记录
        /// </summary>
        /// <param name="obj">Sys_Roles对象</param>
        /// <returns>操作是否成功</returns>
        public bool Sys_Roles_DeleteByPK(Sys_Roles obj)
        {
            try
            {
                // Deletes the role whose key is set on obj. False on failure or exception.
                return obj.DeleteByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据Model更新一条系统角色记录
        /// </summary>
        /// <param name="obj">Sys_Roles对象</param>
        /// <returns>操作是/否成功</returns>
        public bool Sys_Roles_Update(Sys_Roles obj)
        {
            try
            {
                // Update reads the role's key and values from obj. False on failure or exception.
                return obj.Update();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新角色，并且返回ID
        /// </summary>
        /// <param name="obj">Sys_Roles</param>
        /// <returns>新插入记录的ID</returns>
        public int Sys_Roles_Insert(Sys_Roles obj)
        {
            try
            {
                // Inserts the role described by obj and returns the new id, or -1 after an
                // exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 根据RoleID获取系统角色和用户表的业务实体集合
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser对象</param>
        /// <returns>系统角色和用户集合</returns>
        public DataSet Sys_RoleAndUser_GetByRoleID(Sys_RoleAndUser obj)
        {
            try
            {
                // The role id used as the filter must be set on obj. Null after an exception.
                return obj.SelectByRoleID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据UserID获取系统角色和用户表的业务实体集合
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser对象</param>
        /// <returns>系统角色和用户集合</returns>
        public DataSet Sys_RoleAndUser_GetByUserID(Sys_RoleAndUser obj)
        {
            try
            {
                // The user id used as the filter must be set on obj. Null after an exception.
                return obj.SelectByUserID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据RoleID删除系统角色和用户表业务实体集合
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser对象</param>
        /// <returns>操作是否成功</returns>
        public bool Sys_RoleAndUser_DeleteByRoleID(Sys_RoleAndUser obj)
        {
            try
            {
                // Removes role-user links for the role id set on obj. False on failure or
                // exception.
                return obj.DeleteByRoleID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据UserID删除系统角色和用户表业务实体集合
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser对象</param>
        /// <returns>操作是否成功</returns>
        public bool Sys_RoleAndUser_DeleteByUserID(Sys_RoleAndUser obj)
        {
            try
            {
                // Removes role-user links for the user id set on obj. False on failure or
                // exception.
                return obj.DeleteByUserID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据UserID和RoleName删除系统角色和用户表业务实体集合
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser对象</param>
        /// <param name="RoleName">RoleName</param>
        /// <returns>操作是否成功</returns>
        public bool Sys_RoleAndUser_DeleteByUserIDAndRoleName(Sys_RoleAndUser obj, string RoleName)
        {
            try
            {
                // RoleName travels as an argument while obj supplies the rest of the input. False
                // on failure or exception.
                return obj.DeleteByUserIDAndRoleName(RoleName);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新系统角色和用户表实体集合并且返回ID
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser</param>
        /// <returns>新插入记录角色和用户ID</returns>
        public int Sys_RoleAndUser_Insert(Sys_RoleAndUser obj)
        {
            try
            {
                // Inserts the link described by obj and returns its id, or -1 after an exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 根据RoleName插角色和用户新关系
        /// </summary>
        /// <param name="obj">Sys_RoleAndUser对象</param>
        /// <param name="RoleName">RoleName</param>
        /// <returns>操作是否成功</returns>
        public bool Sys_RoleAndUser_InsertByRoleName(Sys_RoleAndUser obj, string RoleName)
        {
            try
            {
                // The role is given by name as an argument, and obj supplies the remaining values.
                // False on failure or exception.
                return obj.InsertByRoleName(RoleName);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        #endregion

        #region 权限相关

        /// <summary>
        /// 获取系统权限表的所有数据
        /// </summary>
        /// <returns>系统权限表的所有数据</returns>
        public DataSet Sys_Permission_GetAllData()
        {
            try
            {
                // Sys_Permission is built without arguments for a read of every row. Null after an
                // exception.
                Sys_Permission obj = new Sys_Permission();
                return obj.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据ID获取系统权限业务实体集合
        /// </summary>
        /// <param name="obj">Sys_Permission对象</param>
        /// <returns>系统权限集合</returns>
        public DataSet Sys_Permission_GetByPK(Sys_Permission obj)
        {
            try
            {
                // SelectByPK takes no argument, so obj must carry the key. Null after an
                // exception.
                return obj.SelectByPK();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据PermissionId获取系统权限业务实体集合
        /// </summary>
        /// <param name="obj">Sys_Permission对象</param>
        /// <returns>系统权限集合</returns>
        public DataSet Sys_Permission_GetByPermissionId(Sys_Permission obj)
        {
            try
            {
                // The permission id to look up must already be set on obj. Null after an
                // exception.
                return obj.SelectByPermissionId();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据PermissionId删除一系统权限业务实体
        /// </summary>
        /// <param name="obj">Sys_Permission对象</param>
        /// <returns>操作成功/失败</returns>
        public bool Sys_Permission_DeleteByPermissionId(Sys_Permission obj)
        {
            try
            {
                // Deletes by the permission id set on obj. False on failure or exception.
                return obj.DeleteByPermissionId();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新系统权限业务实体
        /// </summary>
        /// <param name="obj">Sys_Permission对象</param>
        /// <returns>新插入记录的ID</returns>
        public int Sys_Permission_Insert(Sys_Permission obj)
        {
            try
            {
                // Inserts the permission described by obj and returns its id, or -1 after an
                // exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 根据ID修改系统权限业务实体
        /// </summary>
        /// <param name="obj">Sys_Permission对象</param>
        /// <returns>操作结果</returns>
        public int Sys_Permission_ModifyByPermissionId(Sys_Permission obj)
        {
            try
            {
                // Unlike the other update wrappers, this one returns an int from
                // ModifyByPermissionId, and -1 stands for a caught exception.
                return obj.ModifyByPermissionId();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }
        #endregion

        #region 用户角色权限相关
        /// <summary>
        /// 获取用户角色权限视图的特定记录的所有数据
        /// </summary>
        /// <returns>用户角色权限视图的特定记录</returns>
        public DataSet View_UserRolePermission_GetByUserIDAndPermissionName(int UserID, string PermissionName)
        {
            try
            {
                // User id and permission name both go to SelectByUserIDAndPermissionName as
                // arguments. Null after an exception, so callers checking a permission must not
                // read null as "no permission" without knowing it may be an error.
                View_UserRolePermission obj = new View_UserRolePermission();
                return obj.SelectByUserIDAndPermissionName(UserID, PermissionName);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }
        #endregion

        #region 角色和系统权限关系相关
        /// <summary>
        /// 根据RoleID获取角色和系统权限关系业务实体集合
        /// </summary>
        /// <param name="obj">Sys_RoleAndPermission对象</param>
        /// <returns>角色和系统权限集合</returns>
        public DataSet Sys_RoleAndPermission_GetByRoleID(Sys_RoleAndPermission obj)
        {
            try
            {
                // The role id to filter on must be set on obj. Null after an exception.
                return obj.SelectByRoleID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据RoleID删除角色和系统权限关系业务实体
        /// </summary>
        /// <param name="obj">Sys_RoleAndPermission对象</param>
        /// <returns>操作成功/失败</returns>
        public bool Sys_RoleAndPermission_DeleteByRoleID(Sys_RoleAndPermission obj)
        {
            try
            {
                // Removes the permission links for the role id set on obj. False on failure or
                // exception.
                return obj.DeleteByRoleID();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }

        /// <summary>
        /// 插入新角色和系统权限关系业务实体并且返回ID
        /// </summary>
        /// <param name="obj">Sys_RoleAndPermission</param>
        /// <returns>新插入的ID</returns>
        public int Sys_RoleAndPermission_Insert(Sys_RoleAndPermission obj)
        {
            try
            {
                // Inserts the link described by obj and returns its id, or -1 after an exception.
                return obj.Insert();
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 根据PermissionName插入新角色和系统权限关系业务实体
        /// </summary>
        /// <param name="obj">Sys_RoleAndPermission对象</param>
        /// <param name="PermissionName">permissionName</param>
        /// <returns>操作成功/失败</returns>
        public bool Sys_RoleAndPermission_InsertByPermissionName(Sys_RoleAndPermission obj, string PermissionName)
        {
            try
            {
                // The permission is named in the argument while obj supplies the rest. False on
                // failure or exception.
                return obj.InsertByPermissionName(PermissionName);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return false;
            }
        }
        #endregion

        #region 直接执行SQL语句

        /// <summary>
        /// 根据SQL语句返回数据集
        /// </summary>
        /// <param name="connection">连接字符串</param>
        /// <param name="sql">Select sql</param>
        /// <returns>数据集对象</returns>
        public DataSet SelectByText(string connection, string sql)
        {
            try
            {
                // The SQL text and the connection string are passed through unchanged to
                // SelectByText. Null after an exception.
                Table_SelectByParameters obj = new Table_SelectByParameters();
                return obj.SelectByText(connection, sql);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据SQL语句返回数据集
        /// </summary>
        /// <param name="sql">Select sql</param>
        /// <returns>数据集对象</returns>
        public DataSet SelectByText(string sql)
        {
            try
            {
                // With no connection argument, the query runs on whatever connection the
                // one-argument SelectByText uses. Null after an exception.
                Table_SelectByParameters obj = new Table_SelectByParameters();
                return obj.SelectByText(sql);
            }
            catch (Exception ex)
            {
                ExceptionFactory.CreateExceptionDealObject().DealException(ex);
                return null;
            }
        }

        /// <summary>
        /// 更新表记录
        /// </summary>
        /// <param name="sql">Update sql</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateByText(string sql)
        {
            // There is no try/catch; the SQL text goes through unchanged, and exceptions from
            // UpdateByText reach the caller.
            Table_Update obj = new Table_Update();
            return obj.UpdateByText(sql);
        }

        /// <summary>
        /// 删除表记录
        /// </summary>
        /// <param name="sql">Delete sql</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteByText(string sql)
        {
            // The delete statement is passed through unchanged, and any exception from
            // DeleteByText propagates to the caller.
            Table_Delete obj = new Table_Delete();
            return obj.DeleteByText(sql);
        }

        /// <summary>
        /// 插入表记录
        /// </summary>
        /// <param name="sql">Insert sql</param>
        /// <returns>记录ID</returns>
        public int InsertByText(string sql)
        {
            Table_Insert obj = new Table_Insert();
            // The initial 0 is always replaced, because C# requires InsertByText to assign its out
            // parameter before returning normally.
            int newID = 0;
            bool operationReuslt = obj.InsertByText(sql,out newID);
            // The id delivered through the out parameter is this method's result. There is no
            // try/catch, so exceptions from InsertByText reach the caller.
            return newID;
        }
        #endregion
    }
}
