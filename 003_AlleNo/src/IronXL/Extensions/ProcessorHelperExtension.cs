/*
 * Extension helpers for inspecting and walking evaluator syntax-tree nodes. GetChildBranch
 * flattens a right-nested chain of BranchNode links into a sequence, and EnsureBranch maps each
 * item through a caller's replacement and folds it with a ProcessAstChildBranch accumulator. The
 * type checks test NType flags or ValueNode contents, and GetRootNode strips MemRef and ParamExp
 * wrappers before deciding whether a usable root remains.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal static class ProcessorHelperExtension
    {
        /// <summary>
        /// Each child goes through replaceAst before fn.Process sees it. beforeAst and afterAst
        /// start null and are passed by reference through every call, and only beforeAst is
        /// returned. A null ast skips the walk and returns replaceAst(null).
        /// </summary>
        public static AstNode EnsureBranch(this AstNode ast, ProcessAstChildBranch fn, Func<AstNode, AstNode> replaceAst)
        {
            if (ast == null)
            {
                return replaceAst(ast);
            }

            AstNode beforeAst = null, afterAst = null;
            foreach (var child in ast.GetChildBranch())
            {
                var tmp = replaceAst(child);
                fn.Process(tmp, ref beforeAst, ref afterAst);
            }

            return beforeAst;
        }

        public static IEnumerable<AstNode> GetChildBranch(this AstNode ast)
        {
            // Treats the node as a list: a branch yields FirstChild and continues with NextChild,
            // and the first non-branch tail is yielded last. Branch(A, Branch(B, C)) yields A, B,
            // C, and a null NextChild ends the sequence with no tail.
            var next = ast;
            while (next != null)
            {
                var branch = next as BranchNode;
                if (branch == null)
                {
                    yield return next;
                    yield break;
                }

                yield return branch.FirstChild;
                next = branch.NextChild;
            }
        }

        public static bool IsEraValue(this AstNode ast)
        {
            if (ast != null)
            {
                // Any overlap with the Era bits counts, not only equality.
                return ((int) ast.NType & (int) InternalEvaluatorValueType.Era) > 0;
            }

            return false;
        }
        
        public static bool IsDateTime(this AstNode ast)
        {
            if (ast != null)
            {
                return ((int) ast.NType & (int) InternalEvaluatorValueType.DateTime) > 0;
            }

            return false;
        }

        public static bool IsStringValue(this AstNode ast)
        {
            var tmp = ast as ValueNode;
            if (tmp == null || !tmp.HasValue) return false;

            // Both the declared result kind and the stored value must be strings.
            if (ast.ResultType.GetKind() != ValueKind.String) return false;

            var value = tmp.Value;
            return value.IsString;
        }
        
        public static bool IsBooleanValue(this AstNode ast)
        {
            var tmp = ast as ValueNode;
            return (tmp != null && tmp.HasValue && tmp.IsBoolean);
        }

        private static AstNode UnwrapNode(this AstNode ast)
        {
            if (ast == null) return null;

            var result = ast;
            while (true)
            {
                var type = result.NType;
                // MemRef is followed to its Right and ParamExp to its Left, and both casts assume
                // these node types are BinaryNode. The loop repeats until neither wrapper remains.
                if (type == InternalEvaluatorValueType.MemRef)
                {
                    result = ((BinaryNode) result).Right;
                    continue;
                }

                if (type == InternalEvaluatorValueType.ParamExp)
                {
                    result = ((BinaryNode) result).Left;
                    continue;
                }

                return result;
            }
        }

        public static AstNode GetRootNode(this AstNode ast)
        {
            var result = ast.UnwrapNode();
            if (result == null) return null;

            // Anything other than a valued Value node or a Reference yields null.
            if (result.IsBrachWithParent() || result.NType == InternalEvaluatorValueType.Reference)
            {
                return result;
            }

            return null;
        }

        public static bool IsBrachWithParent(this AstNode ast)
        {
            if (ast == null) return false;

            if (ast.NType == InternalEvaluatorValueType.Value)
            {
                return ast.HasValue;
            }

            return false;
        }
    }
}
