// Stand-in for the NuGet package EntityFramework6.Npgsql (EF6's provider for PostgreSQL), which the registry does not serve.
// PostgreSQL for just the command trees that DataAccessLayer's jobs produce; constants become parameters.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace Npgsql
{
    class NpgsqlSqlGenerator
    {
        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.And, "AND" }, { DbExpressionKind.Or, "OR" }, { DbExpressionKind.Equals, "=" },
            { DbExpressionKind.NotEquals, "<>" }, { DbExpressionKind.LessThan, "<" }, { DbExpressionKind.LessThanOrEquals, "<=" },
            { DbExpressionKind.GreaterThan, ">" }, { DbExpressionKind.GreaterThanOrEquals, ">=" }
        };

        readonly NpgsqlCommand command;

        public NpgsqlSqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Sql(query.Query);
                case DbInsertCommandTree insert:
                    return "INSERT INTO " + Target(insert.Target) + " (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property)))
                        + ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Value))) + ")" + Returning(insert.Returning);
                case DbUpdateCommandTree update:
                    return "UPDATE " + Target(update.Target) + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property) + " = " + Sql(c.Value)))
                        + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
                case DbDeleteCommandTree delete:
                    return "DELETE FROM " + Target(delete.Target) + " WHERE " + Sql(delete.Predicate);
            }
            throw new NotSupportedException(tree.CommandTreeKind.ToString());
        }

        string Sql(DbExpression expression)
        {
            switch (expression)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + Table(scan);
                case DbFilterExpression filter:
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbProjectExpression project:
                    return "SELECT " + Columns((DbNewInstanceExpression)project.Projection) + " FROM " + From(project.Input);
                case DbLimitExpression limit:
                    return Sql(limit.Argument) + " LIMIT " + Sql(limit.Limit);
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    var name = "c" + command.Parameters.Count;
                    command.Parameters.AddWithValue(name, constant.Value);
                    return "@" + name;
                case DbNullExpression _:
                    return "NULL";
                case DbIsNullExpression isNull:
                    return "(" + Sql(isNull.Argument) + " IS NULL)";
                case DbNotExpression not:
                    return "(NOT " + Sql(not.Argument) + ")";
                case DbBinaryExpression binary when Operators.ContainsKey(binary.ExpressionKind):
                    return "(" + Sql(binary.Left) + " " + Operators[binary.ExpressionKind] + " " + Sql(binary.Right) + ")";
                case DbFunctionExpression function when function.Function.FullName == "Edm.IndexOf":
                    return "strpos(" + Sql(function.Arguments[1]) + ", " + Sql(function.Arguments[0]) + ")";
            }
            // This stub throws for any expression outside the cases above, whereas the real
            // generator also translates joins, sorting, grouping and most canonical functions.
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        string From(DbExpressionBinding input)
        {
            return "(" + Sql(input.Expression) + ") AS " + Quote(input.VariableName);
        }

        string Target(DbExpressionBinding target)
        {
            return Table((DbScanExpression)target.Expression) + " AS " + Quote(target.VariableName);
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns((DbNewInstanceExpression)returning);
        }

        string Columns(DbNewInstanceExpression row)
        {
            var names = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((argument, i) => Sql(argument) + " AS " + Quote(names[i].Name)));
        }

        static string Column(DbExpression property)
        {
            return Quote(((DbPropertyExpression)property).Property.Name);
        }

        static string Table(DbScanExpression scan)
        {
            return Quote(scan.Target.Table ?? scan.Target.Name);
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
