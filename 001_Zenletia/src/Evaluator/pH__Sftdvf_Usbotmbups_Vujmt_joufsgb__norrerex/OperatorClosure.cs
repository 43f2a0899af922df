/*
 * Six closure variants, chosen by closureid, form three two-step chains. Ids 0, 2 and 4 each need
 * exactly two arguments, bound as FirstArg and SecondArg, and create a child closure over the
 * extended environment. Ids 0 and 2 pass FirstArg and their child (id 1 or 3) to ApplyOperator; id
 * 4 passes FirstArg, an id 5 child and TrailingValue to MapOperator. Each child takes one argument
 * as Element and combines it with the SecondArg it still sees through its captured environment.
 * Ids 1 and 5 do this through PairOperator, and id 3 through ListOperator.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_Vujmt_joufsgb__norrerex {
	#region Closures
	
	public class OperatorClosure : ClosureAtom {
		
		#region Private Methods
		
		/// <summary>
		/// Only a list of length exactly two binds anything: for (f v), FirstArg=f and SecondArg=v.
		/// Any other length returns the empty stream. BindSecondPair and BindThirdPair repeat this
		/// logic for ids 2 and 0.
		/// </summary>
		public Flowable BindFirstPair(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.FirstArg, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.SecondArg, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// MapOperator gets three arguments here: FirstArg, an id 5 closure over env and
		/// TrailingValue. Because the child keeps env, its later SecondArg lookup finds the value
		/// bound by this call.
		/// </summary>
		public Flowable EvalCrossWithBoundPair(Environment env, Globals globals) { return (env.lookupVariable(Symbols.MapOperator)).apply(env.lookupVariable(Symbols.FirstArg).cross(Compound.consFunc, ((Sexp) new OperatorClosure(5, env, globals)).cross(Compound.consFunc, ((Sexp) TranslationConstants.TrailingValue).cross(Compound.consFunc, Compound.nil))), null, globals); }
		
		
		/// <summary>
		/// Like ParseSingleValue and ParseLoneArgument, this binds Element only for a one-element
		/// list. Empty or longer lists give the empty stream.
		/// </summary>
		public Flowable ParseSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.Element, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// The outer SecondArg comes first and the received Element second, so SecondArg v and
		/// element e give PairOperator (v e).
		/// </summary>
		public Flowable ApplyConsedPair(Environment env, Globals globals) { return (env.lookupVariable(Symbols.PairOperator)).apply(env.lookupVariable(Symbols.SecondArg).cross(Compound.consFunc, env.lookupVariable(Symbols.Element).cross(Compound.consFunc, Compound.nil)), null, globals); }
		
		
		public Flowable BindSecondPair(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.FirstArg, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.SecondArg, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Hands FirstArg and an id 3 closure to ApplyOperator. Id 3 later places each value it
		/// receives before InnerValue and this call's SecondArg.
		/// </summary>
		public Flowable ApplyWithFirstPair(Environment env, Globals globals) { return (env.lookupVariable(Symbols.ApplyOperator)).apply(env.lookupVariable(Symbols.FirstArg).cross(Compound.consFunc, ((Sexp) new OperatorClosure(3, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals); }
		
		
		public Flowable ParseSingleValue(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.Element, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Order is fixed: element e, InnerValue, then SecondArg v gives ListOperator (e InnerValue
		/// v).
		/// </summary>
		public Flowable ApplyInnerCons(Environment env, Globals globals) { return (env.lookupVariable(Symbols.ListOperator)).apply(env.lookupVariable(Symbols.Element).cross(Compound.consFunc, ((Sexp) TranslationConstants.InnerValue).cross(Compound.consFunc, env.lookupVariable(Symbols.SecondArg).cross(Compound.consFunc, Compound.nil))), null, globals); }
		
		
		public Flowable BindThirdPair(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.FirstArg, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.SecondArg, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Same shape as ApplyWithFirstPair, but the child is id 1, so each value it receives ends
		/// in a PairOperator call instead of ListOperator.
		/// </summary>
		public Flowable ApplyWithThirdPair(Environment env, Globals globals) { return (env.lookupVariable(Symbols.ApplyOperator)).apply(env.lookupVariable(Symbols.FirstArg).cross(Compound.consFunc, ((Sexp) new OperatorClosure(1, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals); }
		
		
		public Flowable ParseLoneArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.Element, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Builds the same (SecondArg, Element) list as ApplyConsedPair; it serves the id 1 step of
		/// the chain started by id 0.
		/// </summary>
		public Flowable ApplyWithSecondPair(Environment env, Globals globals) { return (env.lookupVariable(Symbols.PairOperator)).apply(env.lookupVariable(Symbols.SecondArg).cross(Compound.consFunc, env.lookupVariable(Symbols.Element).cross(Compound.consFunc, Compound.nil)), null, globals); }
		
		
		#endregion Private Methods
		
		/// <summary>
		/// Chain starters are 0, 2 and 4; the children built in this class use 1, 3 and 5.
		/// </summary>
		private int closureid = 0;
		public OperatorClosure(int cid, Environment env, Globals globals)  :  base(env) { closureid = cid; }
		#region Interface methods
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable env_num = null;
			switch (closureid) {
				// Every branch adjoins only the head of the frame stream, even under AllSolutions.
				case 5 : {
					env_num = ParseSingleOperand(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = ApplyConsedPair(env.adjoin(env_num.getHead()), globals);
					break;
				}
				case 3 : {
					env_num = ParseSingleValue(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = ApplyInnerCons(env.adjoin(env_num.getHead()), globals);
					break;
				}
				case 1 : {
					env_num = ParseLoneArgument(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = ApplyWithSecondPair(env.adjoin(env_num.getHead()), globals);
					break;
				}
				case 4 : {
					env_num = BindFirstPair(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = EvalCrossWithBoundPair(env.adjoin(env_num.getHead()), globals);
					break;
				}
				case 2 : {
					env_num = BindSecondPair(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = ApplyWithFirstPair(env.adjoin(env_num.getHead()), globals);
					break;
				}
				case 0 : {
					env_num = BindThirdPair(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = ApplyWithThirdPair(env.adjoin(env_num.getHead()), globals);
					break;
				}
			}
			// A mismatch gives the empty stream under AllSolutions and returns a symbol exp
			// unchanged. Any other exp throws UnknownErrorException.
			if (env_num == KStream.theEmptyStream)
				if (exp == Symbols.AllSolutions)
					result = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			return result;
		}
		#endregion Interface methods

	}
	#endregion Closures
}
