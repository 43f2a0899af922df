/*
 * These are rule steps for an expression evaluator: they match expressions, bind their parts, test
 * a guard and build results. Matcher methods check an expression's functor and how many arguments
 * it has, then bind those arguments to named variables in a frame. The frame they return is the
 * match result. Guard methods take that frame, adjoin it to the environment and evaluate a
 * condition. The match is kept or dropped depending on the condition's result. Entry points chain
 * these as functor check, then argument match, then guard, and a failure at any stage yields the
 * empty stream.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using I = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_scale : ClosureAtom
	{
		public Flowable z175721(Environment env, Globals globals)
		{
			// Applies the value of m66744 to a two-element list. The list holds the current value
			// of z166743 and the result of applying z166745 to a one-element list containing the
			// constant m71334. It has the same shape as m75712 and m75704, differing only in that
			// constant.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		#region m75722
		/// <summary>
		/// Binds z166743 to the whole expression without inspecting it, and returns the extended
		/// frame as the match result.
		/// </summary>
		public Flowable m75722(Sexp exp,Frame cframe,Environment env,Globals globals)
		{var mapres = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));

			{
				return mapres;
			}
		}
		#endregion 

		#region m75720
		public Flowable m75720(Sexp exp,Frame cframe,Environment env,Globals globals)
		{

			// The check returns the expression when its functor matches and null otherwise. On
			// success the cdr of the checked compound is its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z175719(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion 

		#region z175719
		public Flowable z175719(Compound exp,Frame cframe,Environment env,Globals globals)
		{

			// Requires exactly two arguments. For example, args (a b) bind z166775 to a and
			// z166751 to b, while any other count fails with the empty stream.
			if (exp.Length() == 2)
			{var mapres = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;

				// Binding onto the frame returned by the first binding keeps both bindings in the
				// result.
				mapres = mapres.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;

				return mapres;
			}
			return KStream.theEmptyStream;
		}
		#endregion 

		#region z175717
		public Flowable z175717(Sexp exp,Frame cframe,Environment env,Globals globals)
		{

			// Entry point for functor z166783, which delegates the argument match and guard to
			// m75716.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m75716(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion 

		#region m75716
		public Flowable m75716(Compound exp,Frame cframe,Environment env,Globals globals)
		{

			// Accepts exactly one argument: a non-nil list whose tail is nil. That argument is
			// bound as a whole by z175713 and the resulting frame goes to the guard.
			if (!object.ReferenceEquals(exp,Compound.nil) && object.ReferenceEquals(exp.cdr,Compound.nil))
				return z175715(z175713(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		#endregion 

		#region z175715
		public Flowable z175715(Flowable matchresult,Environment env,Globals globals)
		{

			// A failed match short-circuits, so the guard is never evaluated.
			if (object.ReferenceEquals(matchresult,KStream.theEmptyStream))
				return KStream.theEmptyStream;
			Flowable mapres = null;

			// The guard runs in the environment adjoined with the match frame, so its lookup of
			// z166743 sees the freshly bound argument.
			mapres = m75712(env.adjoin((Frame)matchresult), globals);

			// There are three outcomes. An empty result fails the match. A single value passes,
			// returning the original match frame, unless that value is Globals.FALSE. A
			// multi-valued result is flat-mapped so each value is decided separately.
			if (object.ReferenceEquals(mapres,KStream.theEmptyStream))
				mapres = KStream.theEmptyStream;
			else if (mapres.isSingletonStream())
				if (!object.ReferenceEquals(mapres,Globals.FALSE))
					mapres = matchresult;
				else
					mapres = KStream.theEmptyStream;
			else
			{Flowable tmp70722=mapres;
				com_ms_dxmedia_Statics_scale tmpObj70721=this;
// Type code 38 pairs this flatmap with its handler and carries the match frame along. z175707 uses
// 36 and m75708 uses 37.
const int tmpType70719=38;
object[] tmpArgs70720={matchresult}
;mapres=tmp70722.flatmap(new GenericInternalFunction(tmpObj70721,tmpType70719,tmpArgs70720)
);}
return mapres;
}
#endregion

#region m75712
public Flowable m75712(Environment env,Globals globals)
{
// Guard for m75716. It has the same shape as z175721 but uses the constant m71278, which makes it
// identical to m75704.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
#endregion

#region z175713
/// <summary>
/// Binds the single argument to z166743, the variable the guards read.
/// </summary>
public Flowable z175713(Sexp exp,Frame cframe,Environment env,Globals globals)
{var mapres = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));

{
return mapres;
}
}
#endregion

#region m75710
public Flowable m75710(Environment env,Globals globals)
{
// Both calls run only for their effects. forceAllSolutions makes each one produce every solution,
// in this order, before the return value is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Applies m66766 to two elements. The first is three nested z166731 applications around m66732 of
// z166821's result, appending m66822, z166823 and z175711 in turn. The second is m66768 applied to
// z166795 of z166743.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175711).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
#endregion

#region z175709
public Flowable z175709(Sexp exp,Frame cframe,Environment env,Globals globals)
{

// Entry point for functor m66754, which hands the argument list to m75708.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
return m75708(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}
#endregion

#region m75708
public Flowable m75708(Compound exp,Frame cframe,Environment env,Globals globals)
{

// Needs at least one argument, and an empty list fails. The first argument must match the
// two-argument m66778 pattern through z175703. Each frame produced is then flat-mapped with the
// remaining arguments, env and globals under type code 37.
if (!object.ReferenceEquals(exp,Compound.nil))
{Flowable tmp70717=z175703(exp.car, cframe, env, globals);
com_ms_dxmedia_Statics_scale tmpObj70716=this;
const int tmpType70714=37;
object[] tmpArgs70715= {exp.cdr,env,globals}
;
return tmp70717.flatmap(new GenericInternalFunction(tmpObj70716,tmpType70714,tmpArgs70715)
);}
return KStream.theEmptyStream;
}
#endregion

#region z175701
public Flowable z175701(Compound exp,Frame cframe,Environment env,Globals globals)
{

// Same one-argument rule as m75716, but the argument is bound by z175705 and checked by the guard
// z175707.
if (!object.ReferenceEquals(exp,Compound.nil) && object.ReferenceEquals(exp.cdr,Compound.nil))
return z175707(z175705(exp.car, cframe, env, globals), env, globals);
return KStream.theEmptyStream;
}
#endregion

#region z175707
public Flowable z175707(Flowable matchresult,Environment env,Globals globals)
{

if (object.ReferenceEquals(matchresult,KStream.theEmptyStream))
return KStream.theEmptyStream;
Flowable mapres = null;

// Guard evaluation through m75704, in the environment adjoined with the match frame. It follows
// the same three-way handling as z175715.
mapres = m75704(env.adjoin((Frame)matchresult), globals);

if (object.ReferenceEquals(mapres,KStream.theEmptyStream))
mapres = KStream.theEmptyStream;
else if (mapres.isSingletonStream())
if (!object.ReferenceEquals(mapres,Globals.FALSE))
mapres = matchresult;
else
mapres = KStream.theEmptyStream;
else
{Flowable tmp70712=mapres;
com_ms_dxmedia_Statics_scale tmpObj70711=this;
// Type code 36 distinguishes this multi-valued guard result from the 38 used in z175715.
const int tmpType70709=36;
object[] tmpArgs70710= {matchresult}
;mapres=tmp70712.flatmap(new GenericInternalFunction(tmpObj70711,tmpType70709,tmpArgs70710)
);}
return mapres;
}
#endregion

#region m75704
public Flowable m75704(Environment env,Globals globals)
{
// Guard for z175707. It is the same expression as m75712, so both guards test the bound z166743
// against the constant m71278.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
#endregion

#region z175705
/// <summary>
/// Binds the single argument to z166743 for the guard m75704 to read.
/// </summary>
public Flowable z175705(Sexp exp,Frame cframe,Environment env,Globals globals)
{var mapres = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp));

{
return mapres;
}
}
#endregion

#region z175703
public Flowable z175703(Sexp exp,Frame cframe,Environment env,Globals globals)
{

// Matches the m66778 functor for the first argument of m75708. It works the same way as m75720.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
return m75702(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}
#endregion

#region m75702
public Flowable m75702(Compound exp,Frame cframe,Environment env,Globals globals)
{

// Exactly two arguments: the first is bound to z166775 and the second to z166751. Any other length
// fails with the empty stream, which leaves m75708 nothing to flat-map.
if (exp.Length() == 2)
{var mapres = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
exp = exp.cdr;

mapres = mapres.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
exp = exp.cdr;

return mapres;
}
return KStream.theEmptyStream;
}
#endregion

}
}
