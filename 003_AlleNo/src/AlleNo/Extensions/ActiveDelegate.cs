/*
 * Wraps a static method taking one object argument as an ActiveDelegate. DelegateNameAttribute,
 * placed on a property, finds a static non-public method by Type and MethodName through
 * reflection, caches it, and returns a new StaticDelegate bound to that type on each read of
 * ActiveDelegate.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
  internal sealed class StaticDelegate : ActiveDelegate
  {
    private readonly Action<object> backingDelegate;
    private readonly Type appliesWhenType;

    /// <summary>
    /// The chained constructor runs first, so a null backingDelegate is rejected before the type is
    /// checked.
    /// </summary>
    public StaticDelegate(Type appliesWhenType, Action<object> backingDelegate)
      : this(backingDelegate)
    {
      if (appliesWhenType == null)
      {
        throw new ArgumentNullException("type");
      }

      this.appliesWhenType = appliesWhenType;
    }

    internal StaticDelegate(Action<object> backingDelegate)
    {
      if (backingDelegate == null)
      {
        throw new ArgumentNullException("accessor");
      }

      this.appliesWhenType = null;
      this.backingDelegate = backingDelegate;
    }

    /// <summary>
    /// A null appliesWhenType, set only by the internal constructor, matches every type; otherwise
    /// the match is exact, so derived types do not match.
    /// </summary>
    public override bool AppliesTo(Type type)
    {
      return type == this.appliesWhenType || this.appliesWhenType == null;
    }

    public override void Invoke(object instance)
    {
      this.backingDelegate(instance);
    }
  }

  [AttributeUsage(AttributeTargets.Property)]
  internal sealed class DelegateNameAttribute : ActiveDelegateProviderAttribute
  {
    private Action<object> lazyDelegate;
    private Type appliesWhenType;
    private string methodName = string.Empty;

    public override ActiveDelegate ActiveDelegate
    {
      get
      {
        ParameterInfo[] parameters;
        Action<object> temp;

        // Runs at most once per cache reset: after creating the delegate, the update step rereads
        // the cache and exits; every break leaves it null and ends in the ArgumentException below.
        for (temp = this.lazyDelegate; temp == null; temp = this.lazyDelegate)
        {
          if (this.appliesWhenType == null)
          {
            throw new ArgumentNullException("type");
          }

          if (string.IsNullOrEmpty(this.methodName))
          {
            break;
          }

          // Public methods with this name are not found.
          MethodInfo method = this.appliesWhenType.GetMethod(this.methodName, BindingFlags.Static | BindingFlags.NonPublic);

          if (method == null)
          {
            break; // dropped out with lazyDelegate == null, this will cause an exception
          }

          parameters = method.GetParameters();
          // A method taking a string, or two arguments, is rejected.
          if (parameters.Length != 1 || parameters[0].ParameterType != typeof(object))
          {
            break;
          }

          this.lazyDelegate = (Action<object>)Delegate.CreateDelegate(typeof(Action<object>), method);
        }

        if (this.lazyDelegate != null)
        {
          // The delegate applies only to the configured type.
          return new StaticDelegate(this.appliesWhenType, this.lazyDelegate);
        }

        throw new ArgumentException(Strings.Format(Strings.BadActiveDelegate, this.methodName));
      }
    }

    public Type Type
    {
      get
      {
        return this.appliesWhenType;
      }

      // Clearing the cache makes the next read resolve the method again.
      set
      {
        this.appliesWhenType = value;
        this.lazyDelegate = null;
      }
    }

    public string MethodName
    {
      get
      {
        return this.methodName;
      }

      set
      {
        this.methodName = value;
        this.lazyDelegate = null;
      }
    }
  }
}
