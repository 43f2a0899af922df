using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	/// <summary>
	/// Shape shared by the statement constructors MigrationRuleFile registers whose rules are not
	/// in the sources, taken from ConstantExpressionConstructor: the constructor is declared under
	/// its type, matches its arguments (any number when arity is -1, else exactly arity) and binds
	/// them as the Rest segment; PreProcess (closure 0) accepts no arguments and gives nil, Trans
	/// (closure 1) hands the Rest segment to the matching %-form.
	/// </summary>
	public class StatementFormConstructor : TypeConstructor
	{
		private readonly SymbolAtom marker;
		private readonly int arity;

		public StatementFormConstructor(SymbolAtom functor, SymbolAtom typeName, SymbolAtom marker, int arity, Environment e, Globals g) : base(functor)
		{
			this.marker = marker;
			this.arity = arity;
			this.env = e;
			this.globals = g;
			this.type = typeName;
			e.defineVariable(typeName, this);
		}

		protected static Flowable Register(SymbolAtom functor, SymbolAtom typeName, Environment env, StatementFormConstructor form)
		{
			return env.defineVariable(functor, form);
		}

		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new StatementFormClosure(0, marker, env, globals));
			env.defineVariable(TransformSymbols.Trans, new StatementFormClosure(1, marker, env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (arity >= 0 && exp.Length() != arity)
				return KStream.theEmptyStream;
			Frame cframe = PairFrame.nil;
			return cframe.addBinding(new Binding(TransformSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
	}

	/// <summary>
	/// Closure of StatementFormConstructor: id 0 is PreProcess, id 1 is Trans, id 2 the Trans of a
	/// form whose arguments are expressions (each translated with -> first), id 3 the Trans of a
	/// form whose argument is a label reference (given through get-referenced-label, the new-vars
	/// module's reader of the *renaming-labels* table that get-label-name fills for the label
	/// statement; this module's holder names it).
	/// </summary>
	public class StatementFormClosure : ClosureAtom
	{
		private int closureid = 0;
		private readonly SymbolAtom marker;

		public StatementFormClosure(int cid, SymbolAtom marker, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
			this.marker = marker;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable test_exp = null;
			switch (closureid)
			{
				case 1:
					if (args != Compound.nil && args.cdr == Compound.nil)
					{
						test_exp = PairFrame.nil;
						result = env.lookupVariable(marker).apply(env.lookupVariable(TransformSymbols.Rest).cross(Compound.appendFunc, Compound.nil), null, globals);
					}
					else test_exp = KStream.theEmptyStream;
					break;
				case 2:
					if (args != Compound.nil && args.cdr == Compound.nil)
					{
						test_exp = PairFrame.nil;
						result = env.lookupVariable(marker).apply(env.lookupVariable(TransformSymbols.MapSegment).apply(env.lookupVariable(TransformSymbols.Arrow).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.Rest).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
					}
					else test_exp = KStream.theEmptyStream;
					break;
				case 3:
					if (args != Compound.nil && args.cdr == Compound.nil)
					{
						test_exp = PairFrame.nil;
						result = env.lookupVariable(marker).apply(env.lookupVariable(TransformSymbols.MapSegment).apply(env.lookupVariable(TransformSymbols.GetReferencedLabel).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.Rest).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
					}
					else test_exp = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						test_exp = PairFrame.nil;
						result = Compound.nil;
					}
					else test_exp = KStream.theEmptyStream;
					break;
			}
			if (test_exp == KStream.theEmptyStream)
				if (exp == TransformSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
	}

	public class NullStatementConstructor : StatementFormConstructor
	{
		public NullStatementConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjStatement, TransformSymbols.PercentNullStatement, -1, e, g) { }
		public static Flowable DefineNullStatement(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjStatement);
			return env.defineVariable(functor, new NullStatementConstructor(functor, env, globals));
		}
	}

	public class SameLineConstructor : StatementFormConstructor
	{
		public SameLineConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjCommentStatement, TransformSymbols.PercentSameLine, -1, e, g) { }
		public static Flowable DefineSameLine(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, new SameLineConstructor(functor, env, globals));
		}
	}

	public class BlankLineConstructor : StatementFormConstructor
	{
		public BlankLineConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjCommentStatement, TransformSymbols.PercentBlankLine, -1, e, g) { }
		public static Flowable DefineBlankLine(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, new BlankLineConstructor(functor, env, globals));
		}
	}

	public class LineCommentConstructor : StatementFormConstructor
	{
		public LineCommentConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjCommentStatement, TransformSymbols.PercentLineComment, -1, e, g) { }
		public static Flowable DefineLineComment(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, new LineCommentConstructor(functor, env, globals));
		}
	}

	/// <summary>
	/// ($case-block-transition statements...): its statements are source statements, so Trans
	/// translates each (closure 2), as the switch rules that build it (the flow-control module's
	/// PatternClosure.TranslateCaseBody, IndexedStream.TranslateCases) read the %seq-transition
	/// back as target statements (%break, the break-statement-trans type).
	/// </summary>
	public class CaseBlockTransitionConstructor : StatementFormConstructor
	{
		public CaseBlockTransitionConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjStatement, TransformSymbols.PercentSeqTransition, -1, e, g) { }
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new StatementFormClosure(0, TransformSymbols.PercentSeqTransition, env, globals));
			env.defineVariable(TransformSymbols.Trans, new StatementFormClosure(2, TransformSymbols.PercentSeqTransition, env, globals));
		}
		public static Flowable DefineCaseBlockTransition(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjStatement);
			return env.defineVariable(functor, new CaseBlockTransitionConstructor(functor, env, globals));
		}
	}

	/// <summary>($break) with no label.</summary>
	public class BreakConstructor : StatementFormConstructor
	{
		public BreakConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjControlStatement, TransformSymbols.PercentBreak, 0, e, g) { }
		public static Flowable DefineBreak(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjControlStatement);
			return env.defineVariable(functor, new BreakConstructor(functor, env, globals));
		}
	}

	/// <summary>($break label): the label is a reference (closure 3).</summary>
	public class BreakConstructor2 : StatementFormConstructor
	{
		public BreakConstructor2(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjControlStatement, TransformSymbols.PercentBreak, 1, e, g) { }
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new StatementFormClosure(0, TransformSymbols.PercentBreak, env, globals));
			env.defineVariable(TransformSymbols.Trans, new StatementFormClosure(3, TransformSymbols.PercentBreak, env, globals));
		}
		public static Flowable DefineBreak(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjControlStatement);
			return env.defineVariable(functor, new BreakConstructor2(functor, env, globals));
		}
	}

	/// <summary>($continue) with no label.</summary>
	public class ContinueConstructor : StatementFormConstructor
	{
		public ContinueConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjControlStatement, TransformSymbols.PercentContinue, 0, e, g) { }
		public static Flowable DefineContinue(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjControlStatement);
			return env.defineVariable(functor, new ContinueConstructor(functor, env, globals));
		}
	}

	/// <summary>($continue label): the label is a reference (closure 3).</summary>
	public class ContinueConstructor2 : StatementFormConstructor
	{
		public ContinueConstructor2(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjControlStatement, TransformSymbols.PercentContinue, 1, e, g) { }
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new StatementFormClosure(0, TransformSymbols.PercentContinue, env, globals));
			env.defineVariable(TransformSymbols.Trans, new StatementFormClosure(3, TransformSymbols.PercentContinue, env, globals));
		}
		public static Flowable DefineContinue(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjControlStatement);
			return env.defineVariable(functor, new ContinueConstructor2(functor, env, globals));
		}
	}

	/// <summary>
	/// ($return) or ($return value): the value is an expression, so Trans translates it (closure 2),
	/// as the class-declaration rules build (%return (%id ...)) and $pos++ translates its operand.
	/// </summary>
	public class ReturnConstructor : StatementFormConstructor
	{
		public ReturnConstructor(SymbolAtom f, Environment e, Globals g) : base(f, TransformSymbols.VjControlStatement, TransformSymbols.PercentReturn, -1, e, g) { }
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new StatementFormClosure(0, TransformSymbols.PercentReturn, env, globals));
			env.defineVariable(TransformSymbols.Trans, new StatementFormClosure(2, TransformSymbols.PercentReturn, env, globals));
		}
		public static Flowable DefineReturn(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjControlStatement);
			return env.defineVariable(functor, new ReturnConstructor(functor, env, globals));
		}
	}

	/// <summary>
	/// The jlca-special-comment type, which the module tests with isType and nobody else
	/// registers: a $//, $/* or $/// comment whose first argument is a string starting with the
	/// marker that PatternMatchForm refuses (the six characters of MatchKeywordPrefix).
	/// </summary>
	public class DeclarationPatternForm : Property
	{
		public DeclarationPatternForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.JlcaSpecialComment;
			this.env.defineVariable(TransformSymbols.JlcaSpecialComment, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Sexp args;
			if ((args = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarLineComment)) == null
				&& (args = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarCommentOpen)) == null
				&& (args = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarDocComment)) == null)
				return KStream.theEmptyStream;
			Compound rest = ((Compound)args).cdr;
			if (rest == Compound.nil || !(rest.car is StringAtom))
				return KStream.theEmptyStream;
			Compound chars = ((StringAtom)rest.car).toCharList();
			Sexp[] prefix = { MigrationAtoms.DollarChar, MigrationAtoms.DollarChar, MigrationAtoms.CharJ, MigrationAtoms.CharS, MigrationAtoms.CharP, MigrationAtoms.AtChar };
			foreach (Sexp c in prefix)
			{
				if (chars == Compound.nil || !chars.car.equalp(c))
					return KStream.theEmptyStream;
				chars = chars.cdr;
			}
			return PairFrame.nil;
		}
	}
}
