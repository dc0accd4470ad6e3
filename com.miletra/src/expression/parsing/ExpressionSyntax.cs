/*
 * Holds the registries one parser relies on: functions, operators, token delimiters, and a table
 * from titles and aliases to canonical names. Registering an operator whose needSpace() is false
 * also adds its sign as a delimiter, so tokenize only splits on it after registration. translate
 * maps a known title or alias back to a function name or operator sign and passes anything else
 * through unchanged.
 */
using System;
using System.Collections.Generic;

using com.miletra.expression.functions;
using com.miletra.expression.operators;
using com.miletra.expression.token;

namespace com.miletra.expression.parsing
{

	public class ExpressionSyntax
	{
		private readonly FunctionManager functionManager = new FunctionManager();
		private readonly OperatorManager operatorManager = new OperatorManager();
		private readonly TokenDelimiters tokenDelimiters = new TokenDelimiters();
		/// <summary>
		/// Keys are titles or aliases and values are function names or operator signs; an unknown
		/// key reads back as null.
		/// </summary>
		private readonly System.Collections.Hashtable transDictionary = new System.Collections.Hashtable();

		public virtual Function findFunction(string funcName)
		{
			return functionManager.find(funcName);
		}

		public virtual bool registerFunction(Function function)
		{
			bool registered = functionManager.register(function);
			if (registered)
			{
				// A later registration with the same title overwrites the earlier entry, unlike
				// registerAlias, which keeps the first.
				transDictionary[function.Title] = function.Name;
			}
			return registered;
		}

		public virtual Function UnregisterFunction(string functionName)
		{
			return functionManager.unregister(functionName);
		}

		public virtual CandidateOperators findOperator(string operatorKey)
		{
			return operatorManager.find(operatorKey);
		}

		public virtual bool registerOperator(Operator operatorKey)
		{
			bool registered = operatorManager.register(operatorKey);
			if (registered)
			{
				if (!operatorKey.needSpace())
				{
					tokenDelimiters.register(operatorKey.Sign);
				}
			}
			if (registered)
			{
				transDictionary[operatorKey.Title] = operatorKey.Sign;
			}
			return registered;
		}

		/// <summary>
		/// Adds the alias only when it is unused. Returns true if it already maps to the same name,
		/// and false if it maps to another, leaving that mapping intact.
		/// </summary>
		public virtual bool registerAlias(string alias, string initial)
		{
			string fn = (string)transDictionary[alias];
			if (fn == null)
			{
				transDictionary[alias] = initial;
				return true;
			}
			else
			{
				return fn.Equals(initial);
			}
		}

		public virtual string translate(string token)
		{
			string result = (string)transDictionary[token];
			if (result == null)
			{
				return token;
			}
			else
			{
				return result;
			}
		}

		public virtual void registerDelimiter(string delimiter)
		{
			tokenDelimiters.register(delimiter);
		}

		public virtual TokenList tokenize(string expression)
		{
			return Tokenizer.tokenize(expression, tokenDelimiters);
		}

		public virtual void listOperators(List<Operator> operators)
		{
			operatorManager.listOperators(operators);
		}

		public virtual void listFunctions(List<Function> functions)
		{
			functionManager.listFunctions(functions);
		}
	}

}
