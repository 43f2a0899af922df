namespace Zenletia.JLCA.Maps
{
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
	/// <summary>
	/// Rewrite rule for the SHORT display style: a two-argument match is rewritten, and any other
	/// expression yields an empty result so it passes unchanged.
	/// </summary>
	public class java_util_TimeZone_SHORT : ClosureAtom
	{
		
		public java_util_TimeZone_SHORT( Environment env ) : base ( env )
		{
		}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			
			// Define the environment
			Environment main_env = env;
			
			// Match the constaints for the closure creation
			main_env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env );
			return evaluate( main_env, globals );
		}
		public Flowable evaluate( Environment env, Globals globals )
		{
			// Traverse the stream evaluating every value until a correct solution is found
			Sexp possibleValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819 ).getHead();
			
			Flowable possibleBinding = null;
			Frame cframe = PairFrame.nil;
			// Patterns are tried in order, and only the first solution of the first matching
			// pattern is used.
			if ( ( possibleBinding = matchShortPattern( possibleValue, cframe, env, globals) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				// The environment now holds the two bound arguments that rewriteShort reads.
				return rewriteShort( env, globals );
			}
			else if ( ( possibleBinding = matchAnything( possibleValue, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				// matchAnything always succeeds, so this branch catches everything the SHORT
				// pattern rejects and the FALSE return below is never reached from here.
				return Compound.nil;
			}
			
			// If nothing found, find it in below scopes
			return Globals.FALSE;
		}
		/// <summary>
		/// Fallback pattern that matches any expression and returns the frame unchanged, adding no
		/// bindings.
		/// </summary>
		public Flowable matchAnything( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			
			return cframe;
		}
		/// <summary>
		/// Each side-effecting call is forced with forceAllSolutions so it runs before the shared
		/// result is returned; the order of the three calls is kept.
		/// </summary>
		public Flowable rewriteShort( Environment env, Globals globals )
		{
			
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159119 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), (Flowable)null, globals ).forceAllSolutions();
			( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z1989 ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158841 ).apply( (Compound)Compound.nil, (Flowable)null, globals ).forceAllSolutions();
			return pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z1989;
		}
		/// <summary>
		/// Checks the functor first and only then the argument count, so a wrong functor never
		/// reaches the binding step.
		/// </summary>
		public Flowable matchShortPattern( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			// If the expression matches the functor
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835 ) ) != null )
				// And the arity matches too, proceed with the literal body
				return bindShortArguments( ((Compound)exp).cdr, cframe, env, globals );
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments are required; the first and second are bound in order, and any
		/// other count, including none, fails the match.
		/// </summary>
		public Flowable bindShortArguments( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
			// And the arity matches too, proceed to build the constraint
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Sexp)exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Sexp)exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
	}
}
