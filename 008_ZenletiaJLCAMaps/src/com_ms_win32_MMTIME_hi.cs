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
	/// Rewrites a use of the hi accessor: a single two-argument functor is matched directly,
	/// without the outer wrapper that getSec requires.
	/// </summary>
	public class com_ms_win32_MMTIME_hi : ClosureAtom
	{
		/// <summary>
		/// Constructor for the closure being constructed
		/// </summary>
		/// <param name="env">Defining environment</param>
		public com_ms_win32_MMTIME_hi(Environment env) : base(env) {}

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
			if ((managesThread = matchFunctor(dummy, nan, env, globals)) != KStream.theEmptyStream) 
			{
				// The matched frame is merged into the environment before building, because
				// buildResult reads the bound first argument by lookup.
				env = env.adjoin((Frame)managesThread.getHead());
				return buildResult(env, globals);
			}
			//******************************
			//Non-Deterministic version
			//******************************
			else if ((managesThread = matchAnyFrame(dummy, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				// This branch runs only when matchFunctor fails. matchAnyFrame returns its frame
				// unchanged, so the result is nil instead of the failure value.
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
// The warning calls are forced eagerly so their side effects happen before the replacement is
// built, even though their results are discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
// The replacement wraps the first matched argument and a constant in two nested calls. The second
// bound argument is never used here.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118733).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
	} // End of the rule.
public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The same functor check as getSec's inner match, applied here at the top level of the input.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)return bindArguments(((Compound)exp).cdr, cframe, env, globals);
	// Alternative for the rule.
return KStream.theEmptyStream;
} // End of the rule.
public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two arguments are required; with any other count the empty stream is returned and the
// whole rule falls back.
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

		#endregion
		
	}
}	
