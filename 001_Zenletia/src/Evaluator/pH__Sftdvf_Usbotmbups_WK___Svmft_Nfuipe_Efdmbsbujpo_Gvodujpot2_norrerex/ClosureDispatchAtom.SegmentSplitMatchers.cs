/*
 * Pattern-matching and guard steps that return lazy streams of binding frames, where an empty
 * stream means no match and a bare Frame stands for a single match. z150965 walks split points of
 * a list, keeps a growing SegmentAtom bound, and matches the remaining tail as one functor call
 * whose arguments are bound to catalog symbols. m50952 matches a segment against fixed Builtins
 * literals and hands each frame to numbered GenericInternalFunction continuations. Guards adjoin a
 * frame to the environment, call functions looked up by symbol, and keep or drop the frame
 * depending on whether the result is Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	public partial class ClosureDispatchAtom: ClosureAtom
	{
		/// <summary>
		/// Split-point matcher: exp starts at iseg, and the segment bound to m50832 covers iseg up
		/// to the current exp. It is mutated through setEnd as the loop advances, so the binding
		/// added before the loop sees each new end.
		/// </summary>
		public Flowable z150965(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			 // The unextended frame, kept so the deferred promise starts again without the segment
			 // binding.
			 Frame iframe;
			 Flowable result;
			 iframe = cframe;
			 result = null; 
			 SegmentAtom seg = new SegmentAtom(iseg,exp);
			 cframe = cframe.addBinding(new Binding(SymbolCatalog.m50832,seg)); 
			 // Example: for (a b c), the first step has an empty segment and tail (a b c), which
			 // z150969 rejects because the tail has more than one element. The next steps try the
			 // segment (a) with tail (b c), then (a b) with tail (c).
			 for(;exp != Compound.nil; exp= exp.cdr, seg.setEnd(exp))
			 if ((result = z150969(exp, cframe, env, globals)) != KStream.theEmptyStream)
			   return(result).interleave(new GenericPromise(this, 39, new Object[]{exp, iseg, iframe, env, globals}));
		      // Reached with exp at nil, where z150969 returns the empty stream.
		      return z150969(exp, cframe, env, globals); 
		}

		/// <summary>
		/// Succeeds only when exactly one element remains. That element must be the whole match.
		/// </summary>
		public Flowable z150969(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 if (exp != Compound.nil && 
			     exp.cdr == Compound.nil)
			     return m50968(exp.car, cframe, env, globals);
		      return KStream.theEmptyStream; 
		}

		public Flowable m50968(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 // wfeFunctorCheckExpression yields null unless exp is a form headed by m50820. The
			 // cast to Compound relies on a non-null result being a list.
			 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50820)) != null)
			   return z150967(((Compound)exp).cdr, cframe, env, globals);
		      return KStream.theEmptyStream; 
		}

		/// <summary>
		/// Needs at least two arguments. The first is bound to z150817 and the second to m50632,
		/// and any shortfall gives the empty stream.
		/// </summary>
		public Flowable z150967(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 if (exp != Compound.nil)
			 { cframe = cframe.addBinding(new Binding(SymbolCatalog.z150817,exp.car));
			 exp = exp.cdr; } 
			 else return KStream.theEmptyStream;
			 if (exp != Compound.nil)
			 { cframe = cframe.addBinding(new Binding(SymbolCatalog.m50632,exp.car));
			 exp = exp.cdr; } 
			 else return KStream.theEmptyStream;
		      // The remaining arguments, possibly none, become a segment.
		      return m50966(exp,exp,cframe,env, globals); 
		}

		/// <summary>
		/// Binds z150815 to the whole rest of the list as a segment running to nil. The
		/// assignment's value, the extended frame, is the single match.
		/// </summary>
		public Flowable m50966(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolCatalog.z150815,
				new SegmentAtom(exp,Compound.nil)));

		/// <summary>
		/// A constant that is not FALSE passes through as the result. Only Globals.FALSE, compared
		/// by reference, leads on to calling the function bound to m50764 on the value of m50638.
		/// </summary>
		public Flowable z150961(Sexp arg, Environment env, Globals globals)
		{
			 if (arg.symbolicP())
			      throw new UnknownErrorException("Condition not reducible to constant");
		      if (arg == Globals.FALSE)
		      return env.lookupVariable(SymbolCatalog.m50764)
		      .apply(env.lookupVariable(SymbolCatalog.m50638).cross(
			       Compound.consFunc, Compound.nil), null, globals)
		      .flatmap(new ifinternalfunction(3920, 3919, this, env, globals))
		      .flatmap(new GenericInternalFunction(this, 37, new Object[]{env, globals})); 
		      else return arg;
		}

		/// <summary>
		/// Checks that the condition is constant and returns it unchanged, FALSE included.
		/// </summary>
		public Flowable m50962(Sexp arg, Environment env, Globals globals)
		{
			 if (arg.symbolicP())
			      throw new UnknownErrorException("Condition not reducible to constant");
		      if (arg == Globals.FALSE)
		                return  Globals.FALSE;
		      return arg;
		}

		/// <summary>
		/// Starts from an empty frame, so the only binding is z150681 set to the sole argument. Any
		/// count other than one fails.
		/// </summary>
		public Flowable m50956(Compound exp, Environment env, Globals globals){
			 Frame cframe = PairFrame.nil;
			 if (exp != Compound.nil &&
			     exp.cdr == Compound.nil)
			 {	             cframe = cframe.addBinding(new Binding(SymbolCatalog.z150681, exp.car));
			             return cframe;
			 }
			 else return KStream.theEmptyStream; 
		}

		public Flowable m50954(Environment env, Globals globals)
		{
		   // cross with consFunc and nil builds the one-element argument list.
		   return env.lookupVariable(SymbolCatalog.z150885)
		      .apply(env.lookupVariable(SymbolCatalog.z150681).cross(
			       Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable m50952(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 // Anything that is not a segment atom cannot match.
			 if (exp is SegmentAtom)
			      return z150951(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		      return KStream.theEmptyStream; 
		}

		/// <summary>
		/// The segment must begin with m50950 followed by z150949 twice. The fourth element is
		/// matched by z150937, and continuation 36 receives what follows it.
		/// </summary>
		public Flowable z150951(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 if (exp != Compound.nil && exp.car.equalp(
			          Builtins.m50950))
			     exp = exp.cdr; else return KStream.theEmptyStream;
			 if (exp != Compound.nil && exp.car.equalp(
			          Builtins.z150949))
			     exp = exp.cdr; else return KStream.theEmptyStream;
			 if (exp != Compound.nil && exp.car.equalp(
			          Builtins.z150949))
			     exp = exp.cdr; else return KStream.theEmptyStream;
			 if (exp != Compound.nil)
			      return z150937(exp.car, cframe, env, globals)
			      .flatmap(new GenericInternalFunction(this, 36, new Object[]{exp.cdr, env, globals}));
		      return KStream.theEmptyStream; 
		}

		/// <summary>
		/// Needs the literal m50874 and then one element. That element is bound to m50860, passed
		/// through the z150947 guard, and the tail goes to continuation 35.
		/// </summary>
		public Flowable m50936(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 if (exp != Compound.nil && exp.car.equalp(
			          Builtins.m50874))
			     exp = exp.cdr; else return KStream.theEmptyStream;
			 if (exp != Compound.nil)
			      return z150947(z150945(exp.car, cframe, env, globals), env, globals)
			      .flatmap(new GenericInternalFunction(this, 35, new Object[]{exp.cdr, env, globals}));
		      return KStream.theEmptyStream; 
		}

		public Flowable z150941(Compound exp, Frame cframe, Environment env, Globals globals) => m50948(exp,exp,cframe,env, globals);

		/// <summary>
		/// iseg is ignored here. z150873 is bound to the segment from exp to the end of the list.
		/// </summary>
		public Flowable m50948(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolCatalog.z150873,
				new SegmentAtom(exp,Compound.nil)));

		/// <summary>
		/// Guard filter: the candidate frame is kept or dropped by the test m50944 runs in an
		/// environment extended with that frame.
		/// </summary>
		public Flowable z150947(Flowable matchresult, Environment env, Globals globals)
		{
		   Flowable result=null; 
		   if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
		   // The cast holds for callers such as z150945, which return a Frame.
		   result = m50944(env.adjoin((Frame)matchresult), globals);
		   // A single FALSE rejects the frame, and any other single value keeps matchresult.
		   // Streams with several results are handled per element by continuation 34.
		   if (result == KStream.theEmptyStream) result = KStream.theEmptyStream; 
		   else if (result.isSingletonStream()) 
		            if (result != Globals.FALSE) result=matchresult;
		            else result = KStream.theEmptyStream;
		   else result = result.flatmap(new GenericInternalFunction(this, 34, new Object[]{matchresult}));
		   return result;
		}

		public Flowable m50944(Environment env, Globals globals)
		{
		   // Calls the function bound to m50730 with two arguments: the value of m50860 and
		   // Builtins.z150867.
		   return env.lookupVariable(SymbolCatalog.m50730)
		      .apply(env.lookupVariable(SymbolCatalog.m50860).cross(
			       Compound.consFunc, Builtins.z150867.cross(
			               Compound.consFunc, Compound.nil)), null, globals)
		      .flatmap(new GenericInternalFunction(this, 33, new Object[]{env, globals}));
		}

		public Flowable z150945(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50860,exp));
		      return cframe; 
		}

		/// <summary>
		/// Has the same shape as z150961, with different symbols and continuation 32. Only FALSE
		/// calls z150865 on the value of m50860 and m50866.
		/// </summary>
		public Flowable m50942(Sexp arg, Environment env, Globals globals)
		{
			 if (arg.symbolicP())
			      throw new UnknownErrorException("Condition not reducible to constant");
		      if (arg == Globals.FALSE)
		      return env.lookupVariable(SymbolCatalog.z150865)
		      .apply(env.lookupVariable(SymbolCatalog.m50860).cross(
			       Compound.consFunc, Builtins.m50866.cross(
			               Compound.consFunc, Compound.nil)), null, globals)
		      .flatmap(new ifinternalfunction(3892, 3891, this, env, globals))
		      .flatmap(new GenericInternalFunction(this, 32, new Object[]{env, globals})); 
		      else return arg;
		}

		/// <summary>
		/// Has the same constant check as m50962 and returns arg whether or not it is FALSE.
		/// </summary>
		public Flowable z150943(Sexp arg, Environment env, Globals globals)
		{
			 if (arg.symbolicP())
			      throw new UnknownErrorException("Condition not reducible to constant");
		      if (arg == Globals.FALSE)
		                return  Globals.FALSE;
		      return arg;
		}

		/// <summary>
		/// Matches the z150853 literal first and interleaves it with promise 31. The promise holds
		/// the original frame so it can try another alternative lazily.
		/// </summary>
		public Flowable z150937(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 Frame iframe = cframe;
			 Flowable result;
			 result = null; 
			result=z150939(exp, cframe,env, globals);
		   return result.interleave(new GenericPromise(this, 31, new Object[]{exp, iframe, env, globals}));
		}

		/// <summary>
		/// Literal match: the frame is returned unchanged only when exp equals m50854.
		/// </summary>
		public Flowable m50940(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 if (!exp.equalp(Builtins.m50854))
			      return KStream.theEmptyStream;
		      return cframe;
		}

		public Flowable z150939(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 if (!exp.equalp(Builtins.z150853))
			      return KStream.theEmptyStream;
		      return cframe;
		}
	}
}
