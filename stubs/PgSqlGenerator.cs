// Stand-in: the SQL generator of the EF v1 provider in PgEntityProvider.cs. It turns into PostgreSQL
// only the command-tree kinds that IXMEVAN.WCF.Store's calls produce. Each relational node becomes its
// own sub-SELECT whose columns are its element type's members, nested rows flattened into names
// joined by '.'; every value goes to PostgreSQL as a parameter.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using Npgsql;

namespace Stubs
{
    sealed class PgSqlGenerator
    {
        readonly NpgsqlCommand command = new NpgsqlCommand();

        internal static DbCommand Generate(DbCommandTree tree)
        {
            var generator = new PgSqlGenerator();
            // Each parameter is added by name only and its TypeUsage is not used. The Npgsql
            // parameter therefore takes its type from the value assigned later, whereas a full
            // provider's generator sets the parameter type from the model.
            foreach (KeyValuePair<string, TypeUsage> parameter in tree.Parameters)
                generator.command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            generator.command.CommandText = generator.Statement(tree);
            return generator.command;
        }

        string Statement(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Relational(query.Query);

            var modification = (DbModificationCommandTree)tree;
            string target = Table(((DbScanExpression)modification.Target.Expression).Target) + " AS " + Quote(modification.Target.VariableName);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                IEnumerable<DbSetClause> set = insert.SetClauses.Cast<DbSetClause>();
                return "INSERT INTO " + target + " (" + string.Join(", ", set.Select(c => Quote(Column(c)))) +
                    ") VALUES (" + string.Join(", ", set.Select(c => Scalar(c.Value))) + ")" + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + target + " SET " +
                    string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Quote(Column(c)) + " = " + Scalar(c.Value))) +
                    " WHERE " + Scalar(update.Predicate) + Returning(update.Returning);
            return "DELETE FROM " + target + " WHERE " + Scalar(((DbDeleteCommandTree)tree).Predicate);
        }

        static string Column(DbSetClause clause)
        {
            return ((DbPropertyExpression)clause.Property).Property.Name;
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning, "");
        }

        string Relational(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT " + string.Join(", ", Leaves(Element(e)).Select(Quote)) + " FROM " + Table(((DbScanExpression)e).Target);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "SELECT " + Columns(project.Projection, "") + " FROM " + From(project.Input);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                    var join = (DbJoinExpression)e;
                    return "SELECT " + string.Join(", ", new[] { join.Left, join.Right }.SelectMany(b =>
                            Leaves(b.VariableType).Select(l => Quote(b.VariableName) + "." + Quote(l) + " AS " + Quote(b.VariableName + "." + l)))) +
                        " FROM " + From(join.Left) + (e.ExpressionKind == DbExpressionKind.InnerJoin ? " JOIN " : " LEFT JOIN ") +
                        From(join.Right) + " ON " + Scalar(join.JoinCondition);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "SELECT * FROM (" + Relational(limit.Argument) + ") AS \"Limit\" LIMIT " + Scalar(limit.Limit);
            }
            // Sorts, grouping, unions, skips and every other relational node kind throw
            // NotSupportedException here, whereas a full provider's generator translates them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        string From(DbExpressionBinding input)
        {
            return "(" + Relational(input.Expression) + ") AS " + Quote(input.VariableName);
        }

        /// <summary>The select list of a projected row: one column for each primitive member it holds.</summary>
        string Columns(DbExpression e, string prefix)
        {
            if (IsPrimitive(e.ResultType))
                return Scalar(e) + " AS " + Quote(prefix);
            var row = e as DbNewInstanceExpression;
            if (row != null)
            {
                IList<EdmMember> members = ((StructuralType)e.ResultType.EdmType).Members;
                return string.Join(", ", row.Arguments.Select((a, i) => Columns(a, Join(prefix, members[i].Name))));
            }
            return string.Join(", ", Leaves(e.ResultType).Select(l => Path(e, l) + " AS " + Quote(Join(prefix, l))));
        }

        string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    return Path(e, "");
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var parameter = new NpgsqlParameter("c" + command.Parameters.Count, ((DbConstantExpression)e).Value);
                    command.Parameters.Add(parameter);
                    return "@" + parameter.ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Equals:
                    var equals = (DbComparisonExpression)e;
                    return "(" + Scalar(equals.Left) + " = " + Scalar(equals.Right) + ")";
                case DbExpressionKind.And:
                    var and = (DbAndExpression)e;
                    return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
            }
            // Only property, parameter, constant, NULL, equality and AND nodes are translated.
            // Other comparisons, OR, NOT, IS NULL, casts and function calls all throw here,
            // whereas a full generator handles them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        /// <summary>A member of a bound row: the variable's alias, then the flattened column name.</summary>
        static string Path(DbExpression e, string leaf)
        {
            var property = e as DbPropertyExpression;
            if (property != null)
                return Path(property.Instance, Join(property.Property.Name, leaf));
            return Quote(((DbVariableReferenceExpression)e).VariableName) + "." + Quote(leaf);
        }

        static IEnumerable<string> Leaves(TypeUsage type)
        {
            if (IsPrimitive(type))
                return new[] { "" };
            return ((StructuralType)type.EdmType).Members.OfType<EdmProperty>()
                .SelectMany(p => Leaves(p.TypeUsage).Select(l => Join(p.Name, l)));
        }

        static bool IsPrimitive(TypeUsage type)
        {
            return type.EdmType.BuiltInTypeKind == BuiltInTypeKind.PrimitiveType;
        }

        static TypeUsage Element(DbExpression e)
        {
            return ((CollectionType)e.ResultType.EdmType).TypeUsage;
        }

        static string Join(string prefix, string name)
        {
            return prefix.Length == 0 ? name : name.Length == 0 ? prefix : prefix + "." + name;
        }

        static string Table(EntitySetBase set)
        {
            MetadataProperty schema;
            return (set.MetadataProperties.TryGetValue("Schema", false, out schema) && schema.Value != null
                ? Quote((string)schema.Value) + "." : "") + Quote(set.Name);
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
