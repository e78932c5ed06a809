-- Banco local (SQLite, DBParametros.db na pasta de trabalho): conexões com o Próton e os checkouts de cada unidade.
CREATE TABLE IF NOT EXISTS conexoes_proton (
    id INTEGER PRIMARY KEY,
    nome TEXT,
    hostLocal TEXT,
    hostRemoto TEXT,
    porta TEXT,
    sid TEXT,
    user TEXT,
    pass TEXT,
    ativo INTEGER NOT NULL DEFAULT 0,
    codUnidade TEXT,
    conexaoLocal TEXT NOT NULL DEFAULT 'True'
);

CREATE TABLE IF NOT EXISTS checkouts (
    id INTEGER,
    unidade TEXT,
    nome TEXT,
    hostLocal TEXT,
    hostRemoto TEXT,
    porta TEXT,
    sid TEXT,
    user TEXT,
    pass TEXT,
    codUnidade TEXT,
    conexaoLocal TEXT NOT NULL DEFAULT 'True'
);

-- Conexões desta máquina: o Próton que responde e uma porta fechada, que não responde.
DELETE FROM conexoes_proton;
DELETE FROM checkouts;
INSERT INTO conexoes_proton (id, nome, hostLocal, hostRemoto, porta, sid, user, pass, ativo, codUnidade, conexaoLocal) VALUES
    (1, 'Checkouts Loja 1', '127.0.0.1', '127.0.0.1', '5432', 'proton', 'proton', 'proton', 0, '1', 'True'),
    (2, 'Checkouts Loja 1 (offline)', '127.0.0.1', '127.0.0.1', '5439', 'proton', 'proton', 'proton', 1, '1', 'True'),
    (3, 'Checkouts Loja 2', '127.0.0.1', '127.0.0.1', '5432', 'proton', 'proton', 'proton', 0, '2', 'True');
INSERT INTO checkouts (id, unidade, nome, hostLocal, hostRemoto, porta, sid, user, pass, codUnidade, conexaoLocal)
    SELECT id, codUnidade, nome, hostLocal, hostRemoto, porta, sid, user, pass, codUnidade, conexaoLocal FROM conexoes_proton;
