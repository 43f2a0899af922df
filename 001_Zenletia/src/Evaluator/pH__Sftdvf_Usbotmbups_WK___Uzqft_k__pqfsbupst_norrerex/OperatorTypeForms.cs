using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	/// <summary>
	/// Shape shared by the operator type forms that ScriptModule's first commit named and no file
	/// held: like their siblings they register under TypeNameSymbol, start with an empty list and
	/// match a (left-side right-side) pair; they define no closures. ScriptModule now registers in
	/// each of their slots the rule that stands at that place in label order, so none is used.
	/// </summary>
	public class OperatorTypeForm : TypeConstructor
	{
		public OperatorTypeForm(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}

		public static Flowable Register(SymbolAtom functor, OperatorTypeForm form, Environment env)
		{
			return env.defineVariable(functor, form);
		}

		public override void execbody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
				frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.cdr.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}

	public class BaseTypeForm : OperatorTypeForm
	{
		public BaseTypeForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineBaseType(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new BaseTypeForm(functor, env, globals), env);
		}
	}

	public class BaseTypeConstructor : OperatorTypeForm
	{
		public BaseTypeConstructor(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineBaseConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new BaseTypeConstructor(functor, env, globals), env);
		}
	}

	public class ClauseRelation : OperatorTypeForm
	{
		public ClauseRelation(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineClause(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new ClauseRelation(functor, env, globals), env);
		}
	}

	public class ClauseConstructor : OperatorTypeForm
	{
		public ClauseConstructor(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineClauseConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new ClauseConstructor(functor, env, globals), env);
		}
	}

	public class FunctionRelation : OperatorTypeForm
	{
		public FunctionRelation(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineFunction(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new FunctionRelation(functor, env, globals), env);
		}
	}

	public class VariantTypeConstructor : OperatorTypeForm
	{
		public VariantTypeConstructor(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DeclareVariant(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new VariantTypeConstructor(functor, env, globals), env);
		}
	}

	public class VariantTypeForm : OperatorTypeForm
	{
		public VariantTypeForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineVariantType(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new VariantTypeForm(functor, env, globals), env);
		}
	}

	public class AliasTypeForm : OperatorTypeForm
	{
		public AliasTypeForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable DefineAlias(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return Register(functor, new AliasTypeForm(functor, env, globals), env);
		}
	}
}
