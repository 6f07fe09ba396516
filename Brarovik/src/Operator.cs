/*
 * Generic arithmetic and numeric conversion for T, built by compiling expression trees once per
 * closed type while its static fields initialize. The Lambda helpers turn an Expression factory
 * such as Expression.Add into a typed delegate over the shared parameters x and y, and Negate,
 * Add, Subtract and Multiply hold the results. Constant turns an IConvertible value into T by type
 * code through precompiled converters, with Convert.ChangeType and a one-off compiled conversion
 * as fallbacks.
 */
using System;
using System.Linq.Expressions;

namespace Brarovik
{
    internal static class Operator<T> where T : IConvertible
    {
        #region Generate
        /// <summary>
        /// Static initializers run in textual order, so x and y must stay above the operator fields
        /// below; moved after them, Lambda would hand null parameters to the expression factory.
        /// </summary>
        static readonly ParameterExpression x = Expression.Parameter(typeof(T), "x");
        static readonly ParameterExpression y = Expression.Parameter(typeof(T), "y");

        /// <summary>
        /// Expression factories throw InvalidOperationException when T defines no matching
        /// operator, so the delegate comes back null instead of failing the type's initialization.
        /// </summary>
        public static Func<T, T> Lambda(Func<Expression, UnaryExpression> op)
        {
            try
            {
                return Expression
                      .Lambda<Func<T, T>>(op(x), x)
                      .Compile();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public static Func<T, T, T> Lambda(Func<Expression, Expression, BinaryExpression> op)
        {
            try
            {
                return Expression
                      .Lambda<Func<T, T, T>>(op(x, y), x, y)
                      .Compile();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// The right operand is typed int rather than T, matching the int count that shift
        /// expressions such as Expression.LeftShift take.
        /// </summary>
        public static Func<T, int, T> LambdaShift(Func<Expression, Expression, BinaryExpression> op)
        {
            try
            {
                ParameterExpression i = Expression.Parameter(typeof(int), "i");
                return Expression
                      .Lambda<Func<T, int, T>>(op(x, i), x, i)
                      .Compile();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same shared parameters as the binary Lambda, but the compiled delegate returns
        /// bool, for factories such as Expression.LessThan.
        /// </summary>
        public static Func<T, T, bool> LambdaComparison(Func<Expression, Expression, BinaryExpression> op)
        {
            try
            {
                return Expression
                      .Lambda<Func<T, T, bool>>(op(x, y), x, y)
                      .Compile();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Any of these may be null for a T without the operator, so callers need a null check
        /// before invoking them.
        /// </summary>
        public static readonly Func<T, T> Negate = Lambda(Expression.Negate);
        public static readonly Func<T, T, T> Add = Lambda(Expression.Add);
        public static readonly Func<T, T, T> Subtract = Lambda(Expression.Subtract);
        public static readonly Func<T, T, T> Multiply = Lambda(Expression.Multiply);

        #region ExplicitConversion
        static readonly ParameterExpression i64 = Expression.Parameter(typeof(Int64), "i");
        /// <summary>
        /// These converters have no catch: if T has no conversion from the source type,
        /// Expression.Convert throws inside the static initializer and every use of
        /// Operator&lt;T&gt; then fails with TypeInitializationException.
        /// </summary>
        static readonly Func<Int64, T> FromInt64 = Expression.Lambda<Func<Int64, T>>(Expression.Convert(i64, typeof(T)), i64).Compile();

        static readonly ParameterExpression i32 = Expression.Parameter(typeof(Int32), "i");
        static readonly Func<Int32, T> FromInt32 = Expression.Lambda<Func<Int32, T>>(Expression.Convert(i32, typeof(T)), i32).Compile();

        static readonly ParameterExpression u64 = Expression.Parameter(typeof(UInt64), "i");
        static readonly Func<UInt64, T> FromUInt64 = Expression.Lambda<Func<UInt64, T>>(Expression.Convert(u64, typeof(T)), u64).Compile();

        static readonly ParameterExpression u32 = Expression.Parameter(typeof(UInt32), "i");
        static readonly Func<UInt32, T> FromUInt32 = Expression.Lambda<Func<UInt32, T>>(Expression.Convert(u32, typeof(T)), u32).Compile();

        static readonly ParameterExpression f = Expression.Parameter(typeof(float), "i");
        static readonly Func<float, T> FromSingle = Expression.Lambda<Func<float, T>>(Expression.Convert(f, typeof(T)), f).Compile();

        static readonly ParameterExpression d = Expression.Parameter(typeof(double), "i");
        static readonly Func<double, T> FromDouble = Expression.Lambda<Func<double, T>>(Expression.Convert(d, typeof(T)), d).Compile();
        #endregion

        public static T Constant<V>(V v) where V : IConvertible
        {
            try
            {
                // Narrower integers are widened to Int32 or UInt32 first, so six converters cover
                // ten type codes; the conversions are unchecked, so Constant<uint>(4000000000)
                // with T = int yields -294967296.
                switch (v.GetTypeCode())
                {
                    case TypeCode.SByte:
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                        return FromInt32(v.ToInt32(null));
                    case TypeCode.Int64:
                        return FromInt64(v.ToInt64(null));
                    case TypeCode.Byte:
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                        return FromUInt32(v.ToUInt32(null));
                    case TypeCode.UInt64:
                        return FromUInt64(v.ToUInt64(null));
                    case TypeCode.Single:
                        return FromSingle(v.ToSingle(null));
                    case TypeCode.Double:
                        return FromDouble(v.ToDouble(null));
                }
                // Decimal, Char, Boolean, String and other codes reach here, where
                // Convert.ChangeType may throw OverflowException for out-of-range values.
                return (T)Convert.ChangeType(v, typeof(T));
            }
            catch (OverflowException)
            {
                // The overflow fallback compiles an unchecked Convert from V straight to T, so
                // this path pays an expression compile on every call.
                ParameterExpression p = Expression.Parameter(typeof(V), "p");
                return
                    Expression.Lambda<Func<V, T>>(
                        Expression.Convert(p, typeof(T)), p).Compile()(v);
            }
        }
        #endregion
    }
}
