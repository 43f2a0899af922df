namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;	// Evaluator
	using Zenletia.Kablok.Runtime.evaluator.environments;	// Environment operators
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams; // Stream operators
	using Zenletia.Kablok.Runtime.matcher;	// Matcher
	using Zenletia.Kablok.Runtime.parser.sexpressions; // Sxpressions
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; // Compounds

	/// <summary>
	/// Rewrites a use of the getSec accessor: matches an outer functor that wraps exactly one inner
	/// two-argument functor, reports warnings, then builds the replacement expression.
	/// </summary>
	public class com_ms_win32_MMTIME_getSec : ClosureAtom
	{
		/// <summary>
		/// Constructor for the closure being constructed
		/// </summary>
		/// <param name="env">Defining environment</param>
		public com_ms_win32_MMTIME_getSec(Environment env) : base(env) {}

		/// <summary>
		/// Performs the computation for the being defined Java method.
		/// </summary>
		/// <param name="args">Arguments received for application</param>
		/// <param name="exp">The compound expression for application, useful for debug</param>
		/// <param name="globals">Global environment context</param>
		/// <returns>Deterministic result</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
		
			//Simplify the formal parameter by making a caller dispatcher.
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			//Performs the call and return the result
			return evaluateBody(environment, globals);
			
		}

		public Flowable evaluateBody(Environment env, Globals globals)
		{
			// Select the only parameter.
			Sexp dummy = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead(); 

#region "InRelationWith" SubProtocol

			Flowable managesThread = null;
			Frame nan = PairFrame.nil;
			//******************************
			//Deterministic version (default)
			//******************************
			if ((managesThread = matchOuterFunctor(dummy, nan, env, globals)) != KStream.theEmptyStream) 
			{
				// The head of the returned stream is the frame of bindings made while matching, so
				// buildResult can look up the first matched argument.
				env = env.adjoin((Frame)managesThread.getHead());
				return buildResult(env, globals);
			}
			//******************************
			//Non-Deterministic version
			//******************************
			else if ((managesThread = matchAnyFrame(dummy, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				// This branch is reached only when the outer match fails. matchAnyFrame always
				// returns the empty frame, so it yields nil rather than the failure value.
				env = env.adjoin((Frame)managesThread.getHead());
				return Compound.nil;
			}
			//*************************************************
			//This code executes when all "else" cases are towards to KStream.theEmptyStream
			//*************************************************
			//Indicates an end
			else return Globals.FALSE;

				
#endregion

		}

		#region Defined Relations

public Flowable matchAnyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
} // End of the rule.
public Flowable buildResult(Environment env, Globals globals)
{
// Each warning call is forced with forceAllSolutions so it runs now. Otherwise a lazy stream that
// is never read would drop the warning.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
// The first matched argument and a constant are wrapped by two nested calls, and the result of a
// third call with no arguments is added alongside them. Changing the nesting order changes the
// emitted expression.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118723).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
	} // End of the rule.
public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)return bindArguments(((Compound)exp).cdr, cframe, env, globals);
	// Alternative for the rule.
return KStream.theEmptyStream;
} // End of the rule.
public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Accepts only a one-element argument list. Empty lists and lists of two or more fail here before
// the inner functor is checked.
if (exp != Compound.nil && exp.cdr == Compound.nil)return matchInnerFunctor(exp.car, cframe, env, globals);
	// Alternative for the rule.
return KStream.theEmptyStream;
} // End of the rule.
public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Only exactly two arguments bind; any other count yields the empty stream, which counts as no
// match. Both bindings go onto the caller's frame in order, first argument then second.
if (exp.Length() == 2)
{
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp = (Compound)exp.cdr;
return cframe;
}
	// Alternative for the rule.
return KStream.theEmptyStream;
} // End of the rule.
public Flowable matchOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression gives null when the functor differs; only then does the rule fall
// through to the empty stream.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)return matchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
	// Alternative for the rule.
return KStream.theEmptyStream;
} // End of the rule.

		#endregion
		
	}
}	
