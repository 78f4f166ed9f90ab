-- Schema of the presets database (presets.db). The program makes the database from this file the
-- first time it is missing; every part of a preset carries the preset's ID.
CREATE TABLE Presets (ID INTEGER PRIMARY KEY, Name TEXT, Description TEXT, ImageWidth INTEGER, ImageHeight INTEGER, FunctionsQty INTEGER, RandomSeed INTEGER, Quality REAL, OverSampling INTEGER, CenterX REAL, CenterY REAL, ZoomLevel REAL, MaxColor INTEGER, PalSmooth INTEGER, PalNodesQty INTEGER, PalRotation INTEGER, Vibrancy REAL, Gamma REAL, Brightness INTEGER, MotionBlur INTEGER);
CREATE TABLE Palette (ID INTEGER, ColorIndex INTEGER, R INTEGER, G INTEGER, B INTEGER, PRIMARY KEY (ID, ColorIndex));
CREATE TABLE Colors (ID INTEGER, FunctionNumber INTEGER, Color REAL, PRIMARY KEY (ID, FunctionNumber));
CREATE TABLE Variations (ID INTEGER, FunctionNumber INTEGER, Variation INTEGER, PRIMARY KEY (ID, FunctionNumber));
CREATE TABLE Weights (ID INTEGER, FunctionNumber INTEGER, Weight REAL, PRIMARY KEY (ID, FunctionNumber));
CREATE TABLE Coefficients (ID INTEGER, FunctionNumber INTEGER, A REAL, B REAL, C REAL, D REAL, E REAL, F REAL, PRIMARY KEY (ID, FunctionNumber));
