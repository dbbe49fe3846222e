/*
 * Lists 58 unit kinds numbered implicitly from 1, so each value depends on its position:
 * igUnitArea is 13 and igUnitScalar is 58. Inserting or reordering a member would shift every
 * later value that COM callers read.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	public enum UnitTypeConstants
	{
		/// <summary>
		/// Only the first member has an explicit value, and zero names no member, so a
		/// default-initialized value matches none.
		/// </summary>
		igUnitDistance = 1,
		igUnitAngle,
		igUnitMass,
		igUnitTime,
		igUnitTemperature,
		igUnitElectricCharge,
		igUnitLuminousIntensity,
		igUnitAmountOfSubstance,
		igUnitSolidAngle,
		igUnitAngularAcceleration,
		igUnitAngularMomentum,
		igUnitAngularVelocity,
		igUnitArea,
		igUnitBodyForce,
		igUnitCoefficientOfThermalExpansion,
		igUnitDensity,
		igUnitElectricalCapacitance,
		igUnitElectricalConductance,
		igUnitElectricalFieldStrength,
		igUnitElectricalInductance,
		igUnitElectricalPotential,
		igUnitElectricalResistance,
		igUnitEnergy,
		igUnitEntropy,
		igUnitFilmCoefficient,
		igUnitForce,
		igUnitForcePerArea,
		igUnitForcePerDistance,
		igUnitFrequency,
		igUnitHeatCapacity,
		igUnitHeatFluxPerArea,
		igUnitHeatFluxPerDistance,
		igUnitHeatSource,
		igUnitIlluminance,
		igUnitLinearAcceleration,
		igUnitLinearPerAngular,
		igUnitLinearVelocity,
		igUnitLuminousFlux,
		igUnitMagneticFieldStrength,
		igUnitMagneticFlux,
		igUnitMagneticFluxDensity,
		igUnitMassFlowRate,
		igUnitMassMomentOfInertia,
		igUnitMassPerArea,
		igUnitMassPerLength,
		igUnitMomentum,
		igUnitPerDistance,
		igUnitPower,
		igUnitQuantityOfElectricity,
		igUnitRadiantIntensity,
		igUnitRotationalStiffness,
		igUnitSecondMomentOfArea,
		igUnitThermalConductivity,
		igUnitDynamicViscosity,
		igUnitKinematicViscosity,
		igUnitVolume,
		igUnitVolumeFlowRate,
		/// <summary>
		/// This is the last member, so a new member added after it takes 59 without shifting any of
		/// the others.
		/// </summary>
		igUnitScalar
	}
}
