/*
 * Registers a two-operand expression node type. The same instance is bound both under a
 * caller-chosen functor and under VjExpression. match splits a two-element expression into
 * LeftSide and RightSide. execbody then installs the RuleClosure3 closures GetExpType (id 0),
 * CalcType (id 1) and Trans (id 2), with TypeSymbol starting as nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex {
	public class RelationConstructor3: TypeConstructor {
		/// <summary>
		/// The type is declared first; the constructor, run while building the argument, binds
		/// VjExpression to the instance the functor also receives.
		/// </summary>
		public static Flowable DefineTypeConstructor(SymbolAtom functor,Environment env,Globals globals) {
			env.declareType(TranslatorSymbols.VjExpression);
			return env.defineVariable(functor,new RelationConstructor3(env,globals));
		}
		public override void execbody(Environment env,Globals globals) {
			DefineZeroClosure(env,globals).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.CalcType,new RuleClosure3(1,env,globals));
			env.defineVariable(TranslatorSymbols.Trans,new RuleClosure3(2,env,globals));
		}
		public Flowable DefineZeroClosure(Environment env,Globals globals) {
			((Sexp)env.defineVariable(TranslatorSymbols.TypeSymbol,(Compound.nil))).forceAllSolutions();
			return env.defineVariable(TranslatorSymbols.GetExpType,new RuleClosure3(0,env,globals));
		}
		/// <summary>
		/// Accepts only exactly two elements, so (a b) binds LeftSide=a and RightSide=b; any other
		/// length gives the empty stream, meaning no match.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame frame = (PairFrame.nil);
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Binding(TranslatorSymbols.LeftSide,(Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(TranslatorSymbols.RightSide,(Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
 else
				return KStream.theEmptyStream;
		}
		public RelationConstructor3(Environment e,Globals g):base(TranslatorSymbols.ModuloAssignOperator) {
			env = e;
			globals = g;
			type = TranslatorSymbols.VjExpression;
			e.defineVariable(TranslatorSymbols.VjExpression,this);
		}
	}
}
