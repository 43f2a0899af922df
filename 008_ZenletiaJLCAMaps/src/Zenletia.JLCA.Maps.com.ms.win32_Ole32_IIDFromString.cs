/*
 * Rewrites a call expression for the mapping named in the header comment. apply binds the incoming
 * arguments to a pattern, and ApplyBody tests the call's shape against that binding. Matching runs
 * through a chain of methods. Each one checks one level of the expression and passes along either
 * a Frame of bindings or the empty stream. The call override resumes the chain once the first
 * argument has been matched. The first successful Frame is adjoined to the environment before
 * BuildReplacement reads its variables, so the replacement depends on the bindings made during
 * matching.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
	using MapConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

	/*********************************************************
	Mapping code for:

	Method com.ms.win32.Ole32#IIDFromString/2
	Id: com.ms.win32_Ole32_IIDFromString_2
    *********************************************************/

	public class com_ms_win32_Ole32_IIDFromString : ClosureAtom
	{
		public com_ms_win32_Ole32_IIDFromString(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
			Environment matchedEnv=null;
			// mmpat binds z118155 from args, and ApplyBody reads that binding back through the
			// returned environment.
			matchedEnv=global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.z118155, args, env);
			return ApplyBody(matchedEnv,globals);
		}
		
		public Flowable ApplyBody(Environment env, Globals globals)
		{
			// The head of the value bound to z118155 is the expression that both matchers examine,
			// each starting from an empty frame.
			Sexp callExpr=env.lookupVariable(MapSymbols.z118155).getHead();
			Flowable result;
			Frame emptyFrame=global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Any result other than the empty stream counts as a match, and only its first Frame,
			// taken by getHead, is adjoined.
			if((result=(MatchFunctorCall(callExpr,emptyFrame,env,globals)))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return BuildReplacement(env,globals);
			} 
			else if((result=(MatchFallback(callExpr,emptyFrame,env,globals)))!=KStream.theEmptyStream)
			{
				env=env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// This path produces Compound.nil instead of a built replacement.
				return Compound.nil;
			} 
			else
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Hands back the incoming frame unchanged, without inspecting the expression.
			return cframe;
		}
		
		public Flowable BuildReplacement(Environment env, Globals globals)
		{
			// These first two applications are run only for their effects: all solutions are
			// forced and the results are discarded. m18172 here holds the value bound by
			// BindArgumentPair.
			env.lookupVariable(MapSymbols.m18160).apply(env.lookupVariable(MapSymbols.m21524).cross(((InternalFunction)Compound.consFunc),Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.m21538).apply(env.lookupVariable(MapSymbols.m18172).cross(((InternalFunction)Compound.consFunc),Compound.nil),null,globals).forceAllSolutions();
			// The returned term applies z118191 to two items. The first is m18162 applied to
			// z118163's result on m18164 and to the constant z122149. The second is m18192 applied
			// to m18178 of the value bound to z121549.
			return env.lookupVariable(MapSymbols.z118191).apply(env.lookupVariable(MapSymbols.m18162).apply(env.lookupVariable(MapSymbols.z118163).apply(env.lookupVariable(MapSymbols.m18164).apply(Compound.nil,null,globals).cross(((InternalFunction)Compound.consFunc),Compound.nil),null,globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)MapConstants.z122149).cross(((InternalFunction)Compound.consFunc),Compound.nil)),null,globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(MapSymbols.m18192).apply(env.lookupVariable(MapSymbols.m18178).apply(env.lookupVariable(MapSymbols.z121549).cross(((InternalFunction)Compound.consFunc),Compound.nil),null,globals).cross(((InternalFunction)Compound.consFunc),Compound.nil),null,globals).cross(((InternalFunction)Compound.consFunc),Compound.nil)),null,globals);
		}
		
		public Flowable MatchFunctorCall(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the expression's functor is not m18188;
			// otherwise the cdr holds the call's arguments.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m18188))!=null)
				return MatchCallArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchCallArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchFirstArgument(exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// flatmap runs label 0 of call for each frame produced by the first argument, carrying
			// the remaining arguments, env and globals in the state array.
			return MatchQualifiedArgument(exp.car,cframe,env,globals).flatmap(((InternalFunction)new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals})));
		}
		
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly one argument must remain. For example, f(q(a,b), c) binds c, while f(q(a,b))
			// and f(q(a,b), c, d) both fail.
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MapSymbols.z121549,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchQualifiedArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m18176))!=null)
				return MatchArgumentPair(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgumentPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The qualified argument must have exactly two parts, so BindArgumentPair can read car
			// and cdr.car without further checks.
			if(exp.Length()==2)
				return BindArgumentPair(exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindArgumentPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The first part is bound to m18172 and the second to z118173.
			cframe=cframe.addBinding(new Binding(MapSymbols.m18172,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MapSymbols.z118173,exp.car));
			exp=exp.cdr;
			return cframe;
		}
		
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result =null;
			
			switch(label)
			{
			// The state array is unpacked in the order MatchFirstArgument built it; any other
			// label yields null.
			case 0: result=BindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
			}
			return result;
		}
	}
}
