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
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Rewrite rule for the time-zone constructor: a call with exactly one argument is replaced by
	/// a value bound in the environment, and anything else passes unchanged.
	/// </summary>
	public class java_util_TimeZone_TimeZone : ClosureAtom
	{
		
		public java_util_TimeZone_TimeZone( Environment env ) : base ( env )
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
			if ( ( possibleBinding = matchConstructorPattern( possibleValue, cframe, env, globals) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				// The result is looked up after the argument binding is adjoined, so it can depend
				// on that argument.
				return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874 );
			}
			else if ( ( possibleBinding = matchAnything( possibleValue, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				// Reached for every non-matching expression because matchAnything never fails.
				return Compound.nil;
			}
			
			// If nothing found, find it in below scopes
			return Globals.FALSE;
		}
		public Flowable matchAnything( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			
			return cframe;
		}
		public Flowable matchConstructorPattern( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			// If the expression matches the functor
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839 ) ) != null )
				// And the arity matches too, proceed with the literal body
				return bindConstructorArgument( ((Compound)exp).cdr, cframe, env, globals );
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: the list must be non-empty and its tail empty, so zero or
		/// two or more arguments fail.
		/// </summary>
		public Flowable bindConstructorArgument( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
			// And the arity matches too, proceed to build the constraint
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
	}
}
