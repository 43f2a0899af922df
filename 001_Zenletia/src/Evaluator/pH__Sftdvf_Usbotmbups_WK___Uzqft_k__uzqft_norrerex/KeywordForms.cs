using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SingleArgumentClosure = Zenletia.Evaluator.Closures.SingleArgumentClosure;
using TypeNames = Zenletia.Evaluator.Types.Keywords;
using TypeStrings = Zenletia.Evaluator.Types.Primitives;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	/// <summary>
	/// Primitives of this module: none, like the other modules' initializers.
	/// </summary>
	public class Builtins
	{
		public static void initializeprimitives(Environment env)
		{
		}
	}

	/// <summary>
	/// Shape shared by the keyword forms the Loader registers, taken from PairTypeConstructor: the
	/// form is declared under type m25080, registered under its keyword, and defines its three
	/// one-argument closures as m24474 (0: ignore), z124479 (1: store into z124437) and z124489
	/// (2: call), next to the z124437 store they write. A primitive type form whose closure class
	/// is not in the sources uses PrimitiveTypeClosure with its own %-tag; a form with neither
	/// defines only the store. Any argument list matches, with no bindings.
	/// </summary>
	public abstract class KeywordForm : TypeConstructor
	{
		protected KeywordForm(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			env = e;
			globals = g;
			type = Keywords.m25080;
			this.functor = functor;
			e.defineVariable(Keywords.m25080, this);
		}

		/// <summary>The Java primitive type forms' keywords: boolean, int, byte, double, char, short,
		/// long, float, and void, which the module's name list (Types/Support_Methods-en-script.cs)
		/// names among them and a temporary of a void call's type is declared as.</summary>
		private static readonly SymbolAtom[] PrimitiveForms = { Keywords.z124495, Keywords.z124545, Keywords.m24758, Keywords.z124605, Keywords.z124911, Keywords.m24656, Keywords.z124707, Keywords.z124809, Keywords.m24860 };

		private readonly SymbolAtom functor;

		protected static Flowable Register(SymbolAtom functor, KeywordForm form, Environment env)
		{
			return env.defineVariable(functor, form);
		}

		/// <summary>
		/// The closure of the given id, or null when the form has none.
		/// </summary>
		protected virtual ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return null;
		}

		/// <summary>
		/// How many closures the form's closure class has.
		/// </summary>
		protected virtual int ClosureCount { get { return 3; } }

		/// <summary>
		/// The type's complete name: its Java name, one of the module's own type strings ("int",
		/// "boolean", ...), or null when the form has none.
		/// </summary>
		protected virtual StringAtom CompleteName { get { return null; } }

		public override void execbody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.z124437, Compound.nil)).forceAllSolutions();
			ClosureAtom c0 = MakeClosure(0, env, globals);
			if (c0 == null)
				return;
			((Sexp)env.defineVariable(Keywords.m24474, c0)).forceAllSolutions();
			((Sexp)env.defineVariable(Keywords.z124479, MakeClosure(1, env, globals))).forceAllSolutions();
			env.defineVariable(Keywords.z124489, MakeClosure(2, env, globals));
			// A fourth closure is a second trans clause (SymbolFormClosure: one per language).
			if (ClosureCount > 3)
				env.defineVariable(Keywords.z124489, MakeClosure(3, env, globals));
			// A primitive type is its own type (get-type-of asks it), knows its complete name (the
			// method rules' get-type-info asks it) and has as handle its code among the program's
			// primitive types (byte 1 ... void 9, bound by JLCA/Definitions/BootstrapFile.cs under
			// the type's name: the symbol table's handle->type reads it back, the translation rules'
			// type-exp? compares a type's handle with them, the parameter-name rules write it after
			// the method's name), another form 0; the state and getters are
			// PairTypeConstructor.DefineStateVariables' ones, its type set as DefineCoreFunctions does.
			if (CompleteName == null)
				return;
			// A Java primitive type form is also vj-primitive-type: the symbol-table rules
			// (JLCA/Closures5/RelationClosure2.AddTypeForVar) read the handle slot of a variable's
			// type of that type and send append-names (which only reference types answer) to any other,
			// while the method rules test the same type object for vj-type.
			bool primitive = System.Array.IndexOf(PrimitiveForms, functor) >= 0;
			if (primitive)
				env.declareType(Keywords.VjPrimitiveType);
			((Sexp)env.defineVariable(Keywords.z124423, env.lookupVariable(Keywords.m24484))).forceAllSolutions();
			((Sexp)env.defineVariable(Keywords.m24424, new ListStreamClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Keywords.m24430, primitive ? env.lookupVariable(Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(functor.ToString().Substring(1))) : TypeStrings.INT_ZERO)).forceAllSolutions();
			((Sexp)env.defineVariable(Keywords.z124431, CompleteName)).forceAllSolutions();
			((Sexp)env.defineVariable(Keywords.z124439, new ListStreamClosure(1, env, globals))).forceAllSolutions();
			env.defineVariable(Keywords.m24446, new ListStreamClosure(3, env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			return PairFrame.nil;
		}
	}

	public class QuoteForm : KeywordForm
	{
		public QuoteForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.booleanString_DASHtype; } }
		public static Flowable z124419(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new QuoteForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new BindingClosure(cid, env, globals);
		}
	}

	public class WhenForm : KeywordForm
	{
		public WhenForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.intString_DASHtype; } }
		public static Flowable m24714(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new WhenForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new SingleArgumentClosure(cid, env, globals);
		}
	}

	public class CondForm : KeywordForm
	{
		public CondForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.byteString_DASHtype; } }
		public static Flowable m24552(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new CondForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new SymbolFormClosure(cid, env, globals);
		}
		protected override int ClosureCount { get { return 4; } }
	}

	public class DoForm : KeywordForm
	{
		public DoForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.doubleString_DASHtype; } }
		public static Flowable z124867(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new DoForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new BindingClosure2(cid, env, globals);
		}
	}

	public class SetForm : KeywordForm
	{
		public SetForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.voidString_DASHtype; } }
		public static Flowable m24502(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new SetForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, TypeNames.PERCENTvoid, env, globals);
		}
	}

	public class AndForm : KeywordForm
	{
		public AndForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.charString_DASHtype; } }
		public static Flowable m24612(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new AndForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, TypeNames.PERCENTchar, env, globals);
		}
	}

	public class OrForm : KeywordForm
	{
		public OrForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.shortString_DASHtype; } }
		public static Flowable z124663(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new OrForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, TypeNames.PERCENTshort, env, globals);
		}
	}

	public class UnlessForm : KeywordForm
	{
		public UnlessForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.longString_DASHtype; } }
		public static Flowable z124765(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new UnlessForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, TypeNames.PERCENTlong, env, globals);
		}
	}

	public class CaseForm : KeywordForm
	{
		public CaseForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.floatString_DASHtype; } }
		public static Flowable m24816(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new CaseForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, TypeNames.PERCENTfloat, env, globals);
		}
	}

	public class LetStarForm : KeywordForm
	{
		public LetStarForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.nullString_DASHtype__DASHid; } }
		public static Flowable m24918(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new LetStarForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, TypeNames.PERCENTnull_DASHtype, env, globals);
		}
	}

	public class NamedLetForm : KeywordForm
	{
		public NamedLetForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		protected override StringAtom CompleteName { get { return TypeStrings.VAR_DASHunresolved; } }
		public static Flowable z124969(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new NamedLetForm(functor, env, globals), env);
		}
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new BindingClosure3(cid, env, globals);
		}
	}

	public class ImportForm : KeywordForm
	{
		public ImportForm(SymbolAtom f, Environment e, Globals g) : base(f, e, g) { }
		public static Flowable z125073(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return Register(functor, new ImportForm(functor, env, globals), env);
		}
		/// <summary>
		/// The method type sends a constructor's return type set-context-classification; the
		/// method rules write %constructor themselves, so trans (answering the form) is not reached.
		/// </summary>
		protected override ClosureAtom MakeClosure(int cid, Environment env, Globals globals)
		{
			return new PrimitiveTypeClosure(cid, Keywords.m25078, env, globals);
		}
	}

	/// <summary>
	/// A special form registered by plain construction, like SequenceForm under m24400; its rule
	/// is not in the sources, so it matches nothing and the next rule is tried.
	/// </summary>
	public class LetForm : Property
	{
		public LetForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = Keywords.m24400;
			this.env.defineVariable(Keywords.m24400, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// vj-type takes a reference (vj-reference: a class named by $id or $dot): the module's name
	/// list names vj-reference, which no other code of the module reads; the method rules take a
	/// vj-type that is an ($id name) and fall back to its name when its complete name is empty
	/// (the method-declaration functions' SelectBranch), and ask get-type-info, which takes only a
	/// vj-type, of an array's element type, a class as often as a primitive (String[]); written as
	/// JLCA/LogicRules' TypeMatcher makes every reference a vj-expression. Nothing shows whether
	/// this or LetForm held it.
	/// </summary>
	public class BeginForm : Property
	{
		public BeginForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = Keywords.m25080;
			this.env.defineVariable(Keywords.m25080, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TypeNames.VJ_DASHreference, exp, env, globals))
				return KStream.theEmptyStream;
			return PairFrame.nil;
		}
	}

	/// <summary>
	/// The three closures of a primitive type form whose own closure class is not in the sources,
	/// written like BindingClosure with the trans target given: 0 (set-context-classification)
	/// takes one argument and gives nil, 1 (set-parameters-list) stores its argument into
	/// parameters-list, 2 (trans) takes the target language and gives the form's %-tag node.
	/// </summary>
	public class PrimitiveTypeClosure : ClosureAtom
	{
		private int closureid = 0;
		private SymbolAtom target;
		public PrimitiveTypeClosure(int cid, SymbolAtom target, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
			this.target = target;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable solref = KStream.theEmptyStream;
			if (args != Compound.nil && args.cdr == Compound.nil)
			{
				switch (this.closureid)
				{
					case 2:
						solref = PairFrame.nil;
						result = this.env.lookupVariable(this.target).apply(Compound.nil, null, globals);
						break;
					case 1:
						solref = PairFrame.nil;
						result = this.env.setVariable(Keywords.z124437, args.car);
						break;
					case 0:
						solref = PairFrame.nil;
						result = Compound.nil;
						break;
				}
			}
			if (solref == KStream.theEmptyStream)
				if (exp == Keywords.z125079) result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
