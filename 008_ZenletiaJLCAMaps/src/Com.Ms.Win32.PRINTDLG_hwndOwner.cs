/*
 * Handles one call form. The arguments are bound to m8, and the head of that value is matched
 * against functor m30 with exactly two arguments. On a match, the closures bound to m32 and m16
 * turn the first argument and the constant z153 into the result. apply binds the arguments,
 * evaluate dispatches, matchFunctor and bindArguments build the frame, and display builds the
 * output. If the match fails, the frame from matchAny decides between Compound.nil and
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using SYM = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
namespace Zenletia.JLCA.Maps
{
		public class com_ms_win32_PRINTDLG_hwndOwner:ClosureAtom
		{
				public com_ms_win32_PRINTDLG_hwndOwner(Environment env):base(env)
				{
				}
				override public Flowable apply(Compound args, Flowable exp, Globals globals)
				{
						Environment internalEnv31_=null;
						// mmpat returns an environment where m8 holds the incoming arguments,
						// built from the closure's env; evaluate uses only the head of that value.
						internalEnv31_=MUtils.mmpat(
							SYM.xxxx.m8,args,env);
						return evaluate(
							internalEnv31_,globals);
				}
				public Flowable evaluate(Environment env,Globals globals)
				{
						Sexp A=env.lookupVariable(
							SYM.xxxx.m8).getHead();
						Flowable Result=null;
						Frame Frame=PairFrame.nil;
						// The empty stream means no match. Otherwise the returned frame holds m26
						// and z127 and is adjoined, so display can look them up.
						if((Result=matchFunctor(A,Frame,env,globals))!=KStream.theEmptyStream)
						{
								env=env.adjoin(
										(Frame)Result.getHead());
								return display(env,globals);
						}
						else
						{
								if((Result=matchAny(A,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
								{
										env=env.adjoin(
												(Frame)Result.getHead());
										return Compound.nil;
								}
								else
										return Globals.FALSE;
						}
				}
				public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
				{
						return cframe;
				}
				public Flowable display(Environment env,Globals globals)
				{
						// z113 is applied to the m2680 value, and forceAllSolutions evaluates that
						// call completely before the result is built.
						env.lookupVariable(
								SYM.xxxx.z113).apply(env.lookupVariable(
										SYM.xxxx.m2680).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
						// m16 receives a two-element list: m32 applied to the first matched
						// argument, then z153.
						return env.lookupVariable(
								SYM.xxxx.m16).apply(env.lookupVariable(
										SYM.xxxx.m32).apply(env.lookupVariable(
												SYM.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
								((Sexp)SYM.xxxxx.z153).cross(Compound.consFunc,Compound.nil)),null,globals);
				}
				public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
				{
						if((exp=WfeHelper.wfeFunctorCheckExpression(exp,
								SYM.xxxx.m30))!=null)
								return bindArguments(
										((Compound)exp).cdr,cframe,env,globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
				{
						// Only exactly two arguments match, so (m30 x y) binds m26 to x and z127
						// to y; one or three arguments give the empty stream.
						if(exp.Length() == 2)
						{
								cframe=cframe.addBinding(new Binding(
										SYM.xxxx.m26,(Flowable)exp.car));
								exp=exp.cdr;
								cframe=cframe.addBinding(new Binding(
										SYM.xxxx.z127,(Flowable)exp.car));
								exp=exp.cdr;
								return cframe;
						}
						else
								return KStream.theEmptyStream;
				}
		}
}
