using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	/// <summary>
	/// Methods of a $parenthesis expression, as RecordTypeConstructor binds them: 0 is
	/// SetContextClassification and 1 SetParametersList (one argument each, stored as
	/// ArgumentBindingClosure stores them), 2 CalcType and 3 CalcHandle (no arguments), which ask the
	/// enclosed Expression for its type and handle.
	/// </summary>
	public class LocalClosure : ClosureAtom
	{
		private int closureid = 0;

		public LocalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch (closureid)
			{
				case 0:
					aux = BindOneArgument(args, SymbolNames.Value);
					if (aux != KStream.theEmptyStream)
						result = env.adjoin((Frame) aux.getHead()).setVariable(SymbolNames.ContextClassification, env.adjoin((Frame) aux.getHead()).lookupVariable(SymbolNames.Value));
					break;
				case 1:
					aux = BindOneArgument(args, SymbolNames.Params);
					if (aux != KStream.theEmptyStream)
						result = env.adjoin((Frame) aux.getHead()).setVariable(SymbolNames.ParametersList, env.adjoin((Frame) aux.getHead()).lookupVariable(SymbolNames.Params));
					break;
				case 2:
					aux = args == Compound.nil ? (Flowable) PairFrame.nil : KStream.theEmptyStream;
					if (aux != KStream.theEmptyStream)
						result = AskExpression(SymbolNames.GetExpType, env, globals);
					break;
				case 3:
					aux = args == Compound.nil ? (Flowable) PairFrame.nil : KStream.theEmptyStream;
					if (aux != KStream.theEmptyStream)
						result = AskExpression(SymbolNames.GetHandle, env, globals);
					break;
			}
			if (aux == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((System.Object) exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}

		public Flowable BindOneArgument(Compound exp, SymbolAtom name)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return frame.addBinding(new Binding(name, exp.car));
			return KStream.theEmptyStream;
		}

		public Flowable AskExpression(SymbolAtom method, Environment env, Globals globals)
		{
			return MUtils.theexecuting(new Compound(method, Compound.nil), env.lookupVariable(SymbolNames.Expression)).apply(Compound.nil, null, globals);
		}
	}

	/// <summary>
	/// Trans of a $parenthesis expression (RecordTypeConstructor binds id 0): the enclosed
	/// expression translated by -> inside the target's %paren node, the one name of the module's
	/// holder that no rule reads (the precedence rules build and read %paren the same way).
	/// </summary>
	public class StreamClosure : ClosureAtom
	{
		private int closureid = 0;

		public StreamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// 0 (trans): one argument, the target language; gives (%paren (-> expression)).
			if (closureid == 0 && args != Compound.nil && args.cdr == Compound.nil)
				return env.lookupVariable(SymbolNames.PercentParen).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			if (exp == SymbolNames.CallXOperator)
				return KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				return exp;
			else
				throw new UnknownErrorException(((System.Object) exp == null) ? "Out of the language" : exp.ToString());
		}
	}
}
