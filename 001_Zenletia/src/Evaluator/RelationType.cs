/*
 * Defines a relation type whose instances match two arguments and install the query closures that
 * compute their types. DefineRelation declares VjExpression and binds the functor to a new
 * RelationType, whose constructor also binds VjExpression to the instance itself. execbody sets up
 * TypeSymbol and three QueryClosure instances, and match binds LeftSide and RightSide, the names
 * those closures read.
 */
using @global = Zenletia.Kablok.Runtime.evaluator.Globals;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using RelationType = Zenletia.Evaluator.RelationType;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using QueryClosure = Zenletia.Evaluator.QueryClosure;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;


namespace Zenletia.Evaluator
{
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
	public class RelationType : TypeConstructor
	{
		public static Flowable DefineRelation(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TranslatorSymbols.VjExpression);
			return env.defineVariable(functor, new RelationType(env, globals));
		}

		/// <summary>
		/// InitializeRules runs first and is forced, so TypeSymbol and GetExpType (closure 0) exist
		/// before CalcType (closure 1) and Trans (closure 2) are added to the same environment.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			this.InitializeRules(env, globals).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.CalcType, new QueryClosure(1, env, globals));
			env.defineVariable(TranslatorSymbols.Trans, new QueryClosure(2, env, globals));
		}

		/// <summary>
		/// TypeSymbol starts as Compound.nil. That is the value EnumerateAll tests with
		/// NullPredicate before choosing an ifmethod branch.
		/// </summary>
		public Flowable InitializeRules(Environment env, Globals globals)
		{
			(env.defineVariable(TranslatorSymbols.TypeSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(TranslatorSymbols.GetExpType, new QueryClosure(0, env, globals));
		}

		/// <summary>
		/// Exactly two arguments bind LeftSide and then RightSide in a new frame. Any other length
		/// returns KStream.theEmptyStream as no match. For (a b), LeftSide is a and RightSide is b.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(TranslatorSymbols.LeftSide, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(TranslatorSymbols.RightSide, (Flowable) exp.car));
				exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The base constructor receives PlusAssignOperator. The type is VjExpression, and the
        /// instance is defined under that name in e as well.
        /// </summary>
        public RelationType(Environment e, Globals g) : base(TranslatorSymbols.PlusAssignOperator)
		{
			env = e;
			globals = g;
			type = TranslatorSymbols.VjExpression;
			e.defineVariable(TranslatorSymbols.VjExpression, this);
		}
	}
}
