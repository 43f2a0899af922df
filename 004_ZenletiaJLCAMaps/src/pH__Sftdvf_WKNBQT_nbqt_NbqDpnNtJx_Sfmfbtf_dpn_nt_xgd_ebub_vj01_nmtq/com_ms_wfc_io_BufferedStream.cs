/*
 * Implements the evaluation of a closure atom in the Kablok runtime. apply matches the call
 * arguments against a pattern, then z153009 takes the first matched value and tries two frame
 * tests in turn. When the first test succeeds, z153011 runs one call for its effects and returns
 * the value of another. When only the second succeeds, the result is Compound.nil; otherwise it is
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_vj01_nmtq
{
	public partial class xxxxx
	{
		public xxxxx()
		{
		}
	}
}

namespace Zenletia.JLCA.Maps
{
	using Symbols=	Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp00_nmtq.xxxx;
	using SharedSymbols=	Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp00_nmtq.xxxxx;


	/** The code for constant com.ms.wfc.io.BufferedStream.
*/
	public class com_ms_wfc_io_BufferedStream: ClosureAtom 
	{
		public com_ms_wfc_io_BufferedStream(Environment env) :base(env)
		{
		}


		/** The meaning function (eval) for this type of expression */
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched=(Environment)null;
			// The environment returned by the match is the one z153009 reads Symbols.z153007 from.
			matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.z153007,args,env);
			return z153009(matched,globals);
		}
		
		public Flowable z153009(Environment env,Globals globals)
		{
			// Only the head of the bound value reaches the two tests.
			Sexp obj = env.lookupVariable(Symbols.z153007).getHead();
			Flowable result = (Flowable)null;; 
			Frame cframe=PairFrame.nil;
			// A branch is taken only when its test result is not KStream.theEmptyStream; the head
			// of that result is then adjoined to env as a new frame.
			if((result = m53010(obj,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return z153011(env,globals);
			}
			else
			if((result = m53022(obj,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame unchanged; expr, env and globals are not read.
		/// </summary>
		public Flowable m53022(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable z153011(Environment env,Globals globals)
		{
			// forceAllSolutions pulls every result of this call and the results are discarded, so
			// only its effects matter before the return below runs.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
				new Compound((Sexp)Symbols.m53012,(Compound)Compound.nil)
				,env.lookupVariable(Symbols.z153013)).apply(
				env.lookupVariable(Symbols.m53014).apply(
				env.lookupVariable(Symbols.z153015).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
				env.lookupVariable(Symbols.m53016).apply(
				env.lookupVariable(Symbols.z153017).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))
				,null,globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m53018).apply(
				env.lookupVariable(Symbols.z153019).apply(
				env.lookupVariable(Symbols.m53020).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)
				,null,globals).cross(Compound.consFunc,
				((Sexp)SharedSymbols.z153021).cross(Compound.consFunc,Compound.nil))
				,null,globals);
		}
		/// <summary>
		/// Returns the given frame unchanged, like m53022.
		/// </summary>
		public Flowable m53010(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
}
