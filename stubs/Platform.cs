// Stand-in for the platform around the module, with only the members the module calls, saving into memory: no database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Castle.Components.DictionaryAdapter;
using VALNEVIK.ARLive.API;
using VALNEVIK.ARLive.API.Container.Services;
using VALNEVIK.ARLive.DatabaseOperationProcessor.LLBLGen;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Operations;
using VALNEVIK.Huxley.Utilities.API;
using VALNEVIK.Huxley.Utilities.Core;

namespace VALNEVIK.Huxley.Utilities.API
{
    public interface IScopedDictionary : IDictionary<String, Object>
    {
    }
}

namespace VALNEVIK.Huxley.Utilities.Core
{
    public class ScopedDictionary : Dictionary<String, Object>, IScopedDictionary
    {
    }

    public class Tree<T> : List<Tree<T>>
    {
        public T Value { get; set; }
    }
}

namespace VALNEVIK.Huxley.API.Core.Validation
{
    public interface IValidationResult
    {
        ValidationResultCode Code { get; }
    }

    public enum ValidationResultCode
    {
        ValidationSuccess,
        ValidationError
    }
}

namespace VALNEVIK.Huxley.API.Operations
{
    public interface IBusinessOperation
    {
        Object BusinessObject { get; }
    }
}

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IEmployeePaymentSummary
    {
        Boolean IsNew { get; }
    }
}

namespace VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses
{
    public class EmployeePaymentSummaryEntity : IEmployeePaymentSummary
    {
        public Boolean IsNew { get; set; } = true;
        public Int32 PaymentSummarySessionId { get; set; }
    }
}

namespace VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses
{
    public class EmployeePaymentSummaryEntityFactory
    {
        public String ForEntityName { get; } = "EmployeePaymentSummaryEntity";
    }
}

namespace VALNEVIK.ARLive.Dynamic
{
    public static class ARLiveDynamicType<T> where T : class
    {
        public static T NewInstance()
        {
            return new DictionaryAdapterFactory().GetAdapter<T>(new Hashtable());
        }
    }
}

namespace VALNEVIK.ARLive.API
{
    public interface IExecutionContext
    {
        void Execute(Tree<IBusinessOperation> businessOperationTree, IScopedDictionary scopedDictionary);
    }
}

namespace VALNEVIK.ARLive.API.Container.Services
{
    public interface IContainerServiceResult
    {
        IEnumerable<IValidationResult> ValidationResults { get; }
    }
}

namespace VALNEVIK.ARLive.DatabaseOperationProcessor.LLBLGen
{
    public class LLBLGenExecutionContext : IExecutionContext
    {
        public void Execute(Tree<IBusinessOperation> businessOperationTree, IScopedDictionary scopedDictionary)
        {
            if (businessOperationTree.Value != null)
            {
                Object businessObject = businessOperationTree.Value.BusinessObject;
                String entityName = businessObject.GetType().Name;
                if (!scopedDictionary.ContainsKey(entityName))
                {
                    scopedDictionary[entityName] = new List<Object>();
                }
                ((List<Object>)scopedDictionary[entityName]).Add(businessObject);
            }
            foreach (Tree<IBusinessOperation> child in businessOperationTree)
            {
                this.Execute(child, scopedDictionary);
            }
        }
    }

    public static class ScopedDictionaryExtensions
    {
        public static IEnumerable<T> GetBusinessEntities<T>(this IScopedDictionary scopedDictionary, String entityName)
        {
            Object entities;
            return scopedDictionary.TryGetValue(entityName, out entities) ? ((List<Object>)entities).Cast<T>() : Enumerable.Empty<T>();
        }
    }
}

namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services
{
    public class BusinessObjectService<T>
    {
        public void InsertItem(Tree<IBusinessOperation> businessOperationTree, T item)
        {
            businessOperationTree.Add(new Tree<IBusinessOperation> { Value = new InsertOperation { BusinessObject = item } });
        }

        private class InsertOperation : IBusinessOperation
        {
            public Object BusinessObject { get; set; }
        }
    }
}

namespace VALNEVIK.ARLive.Services
{
    public abstract class ContainerService<TContainer, TResult> where TResult : IContainerServiceResult
    {
        public TResult Execute(TContainer container)
        {
            if (!this.ValidateContainer(container))
            {
                throw new ArgumentException("The container is not valid.", nameof(container));
            }
            Tree<IBusinessOperation> businessOperationTree = this.BuildBusinessOperationTree(new Tree<IBusinessOperation>(), container);
            IScopedDictionary scopedDictionary = new ScopedDictionary();
            TResult result = this.ValidateBusinessOperations(scopedDictionary, container);
            if (result.ValidationResults.Any())
            {
                return result;
            }
            IExecutionContext executionContext = new LLBLGenExecutionContext();
            executionContext.Execute(businessOperationTree, scopedDictionary);
            return this.MapBusinessEntityToResult(container, scopedDictionary, executionContext);
        }

        protected abstract Tree<IBusinessOperation> BuildBusinessOperationTree(Tree<IBusinessOperation> businessOperationTree, TContainer container);

        protected abstract Boolean ValidateContainer(TContainer container);

        protected abstract TResult ValidateBusinessOperations(IScopedDictionary context, TContainer container);

        protected abstract TResult MapBusinessEntityToResult(TContainer container, IScopedDictionary scopedDictionary, IExecutionContext executionContext);
    }
}
