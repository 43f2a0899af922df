/*
 * Implements the three member functions that a PairFlattenConstructor body installs, and closureid
 * chooses which one an instance acts as: 0 for GetExpType, 1 for CalcType, 2 for Trans. apply
 * checks the argument list, adjoins a frame of bindings to the captured environment and runs the
 * chosen body in it. GetExpTypeBody and ifmethod work as a pair over the shared TypeSymbol
 * variable: label 2152 stores what CalcType returns, and label 2151 reads it back. When the
 * arguments do not fit, apply falls back on exp instead of a body result.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	
	public  class PairFlattenClosure : ClosureAtom
	{
		
		/// <summary>
		/// Runs one branch of the conditional built in GetExpTypeBody; any label other than 2151 or
		/// 2152 returns null.
		/// </summary>
		public override Flowable ifmethod(int label , Environment env , Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 2151:
					result = (Flowable)env.lookupVariable(TranslatorSymbols.TypeSymbol);
					break;
				
				case 2152:
					result = (Flowable)env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Tl in a fresh frame. (x) gives a frame with
		/// Tl = x, while () or (x y) gives the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchTransArgs(Compound exp , Environment env , Globals globals)
		{
			Frame output = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				output = output.addBinding(new Binding(TranslatorSymbols.Tl, exp.car));
				return output;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable TransBody(Environment env , Globals globals)
		{
			
			// Applies ArrowOperator to a one-element list holding Expression, then applies
			// PercentPreDecrement to a one-element list holding that result. Each list is built by
			// cross with consFunc onto nil.
			return env.lookupVariable(TranslatorSymbols.PercentPreDecrement).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.Expression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable CalcTypeBody(Environment env , Globals globals)
		{
			
			return MUtils.theexecuting(new Compound(TranslatorSymbols.GetExpType, Compound.nil), env.lookupVariable(TranslatorSymbols.Expression)).apply(Compound.nil, null, globals);
		}
		
		public Flowable GetExpTypeBody(Environment env , Globals globals)
		{
			
			// Applies NullPredicate to a list holding TypeSymbol and flatmaps the outcome into
			// ifinternalfunction with labels 2152 and 2151, which ifmethod serves.
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2152, 2151, this, env, globals));
		}
		private int closureid = 0;
		
		public PairFlattenClosure(int cid, Environment env, Globals globals)
			:base (env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args , Flowable exp , Globals globals)
		{
			Flowable result = null;
			Flowable selection = null;
			switch (closureid)
			{
				
				case 2:
					selection = MatchTransArgs(args, env, globals);
					if ((selection != KStream.theEmptyStream))
					{
						result = TransBody(env.adjoin((Frame)selection.getHead()), globals);
					}
					break;
				
				case 1:
					if ((args == Compound.nil))
					{
						selection = PairFrame.nil;
						result = CalcTypeBody(env.adjoin((Frame)selection.getHead()), globals);
					}
					else
					{
						selection = KStream.theEmptyStream;
					}
					break;
				
				case 0:
					if ((args == Compound.nil))
					{
						selection = PairFrame.nil;
						result = GetExpTypeBody(env.adjoin((Frame)selection.getHead()), globals);
					}
					else
					{
						selection = KStream.theEmptyStream;
					}
					break;
				
			}
			// No match: exp equal to CallXOperator yields the empty stream, any other symbol is
			// returned as the result, and anything else, null included, throws.
			if ((selection == KStream.theEmptyStream))
			{
				if ((exp == TranslatorSymbols.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = (Flowable)exp;
				}
				else
				{
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			return result;
		}
	}
}
